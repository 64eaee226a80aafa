/*
 * Holds an order status Name within a UnitId; Name starts null through null!.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetOrderStatusesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string Name { get; set; } = null!;
}
