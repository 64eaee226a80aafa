/*
 * Records one receipt against an order id, with the responsible user, a date and a note, all
 * nullable.
 */
using System;

namespace TalviLix.Models.ContextStartManager;

public class FkAssetOrderReception
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public int? OrderId { get; set; }
    public int? ResponsibleUserId { get; set; }
    public DateTime? Date { get; set; }
    public string? Observation { get; set; }
}
