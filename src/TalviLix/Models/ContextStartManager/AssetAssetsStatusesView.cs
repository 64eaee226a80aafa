/*
 * Joins an asset's name with its StatusId, the status Name, and the AddIncident and SolveIncident
 * flags, each a nullable bool.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetAssetsStatusesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string AssetName { get; set; } = null!;

    public int? StatusId { get; set; }

    public string? Name { get; set; }

    public bool? AddIncident { get; set; }

    public bool? SolveIncident { get; set; }
}
