/*
 * Pairs a session id with an inventory id, with no checks on either.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkAssetInventorySessionToInventory
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public int? InventorySessionId { get; set; }
    public int? InventoryId { get; set; }
}
