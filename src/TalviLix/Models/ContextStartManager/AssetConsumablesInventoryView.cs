/*
 * Records a Quantity of one ConsumableId in one InventoryId, with its CreatedDate; every field is
 * nullable.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetConsumablesInventoryView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? ConsumableId { get; set; }

    public int? Quantity { get; set; }

    public DateTime? CreatedDate { get; set; }

    public int? InventoryId { get; set; }
}
