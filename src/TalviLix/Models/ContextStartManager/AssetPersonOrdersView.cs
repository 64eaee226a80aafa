/*
 * Holds a PersonId within a UnitId; both are nullable integers.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetPersonOrdersView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? PersonId { get; set; }
}
