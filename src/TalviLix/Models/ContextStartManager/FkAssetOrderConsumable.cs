/*
 * Pairs an order id with a consumable id and a required quantity that nothing range-checks.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkAssetOrderConsumable
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public int? OrderId { get; set; }
    public int? ConsumableId { get; set; }
    public int? RequiredQuantity { get; set; }
}
