/*
 * Pairs a reception id with a consumable id and an unchecked received quantity.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkAssetReceptionConsumable
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public int? ReceptionId { get; set; }
    public int? ConsumableId { get; set; }
    public int? ReceivedQuantity { get; set; }
}
