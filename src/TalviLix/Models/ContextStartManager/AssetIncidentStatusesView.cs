/*
 * Holds a nullable status Name and its UnitId, neither of them checked.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetIncidentStatusesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string? Name { get; set; }
}
