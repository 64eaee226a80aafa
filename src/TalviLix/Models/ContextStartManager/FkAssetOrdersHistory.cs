/*
 * Stores one order history entry: the order and status ids, a text snapshot, and who created it
 * when.
 */
using System;

namespace TalviLix.Models.ContextStartManager;

public class FkAssetOrdersHistory
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public int? OrderId { get; set; }
    public int? OrderStatusId { get; set; }
    public string? SnapShot { get; set; }
    public int? CreatedById { get; set; }
    public DateTime? CreatedDate { get; set; }
}
