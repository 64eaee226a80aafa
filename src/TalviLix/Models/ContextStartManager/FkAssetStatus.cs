/*
 * Names an asset status with two nullable flags, AddIncident and SolveIncident.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkAssetStatus
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public string? Name { get; set; }
    public bool? AddIncident { get; set; }
    public bool? SolveIncident { get; set; }
}
