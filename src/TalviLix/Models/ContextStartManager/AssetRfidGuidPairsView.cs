/*
 * Pairs a Guid string with an Rfid string, and both start null through null!.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetRfidGuidPairsView
{
    public int? Id { get; set; }

    public string Guid { get; set; } = null!;

    public string Rfid { get; set; } = null!;
}
