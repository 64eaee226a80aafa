/*
 * Links one InventorySessionId to one InventoryId per row; all ids are nullable.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetInventorySessionToInventoriesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? InventorySessionId { get; set; }

    public int? InventoryId { get; set; }
}
