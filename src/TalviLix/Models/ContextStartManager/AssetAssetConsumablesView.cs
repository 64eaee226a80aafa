/*
 * Links an AssetId to a ConsumableId with a MinimumQuantity, and every field is a nullable
 * integer.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetAssetConsumablesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? AssetId { get; set; }

    public int? ConsumableId { get; set; }

    public int? MinimumQuantity { get; set; }
}
