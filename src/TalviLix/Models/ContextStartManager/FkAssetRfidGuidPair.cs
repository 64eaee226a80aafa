/*
 * Guid is a string property, not System.Guid, so nothing checks its format.
 */
using System;

namespace TalviLix.Models.ContextStartManager;

public class FkAssetRfidGuidPair
{
    public int? Id { get; set; }
    public string? Guid { get; set; }
    public string? Rfid { get; set; }
}
