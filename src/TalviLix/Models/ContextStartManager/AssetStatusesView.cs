/*
 * Holds a status Name within a UnitId, with nullable AddIncident and SolveIncident flags.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetStatusesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string Name { get; set; } = null!;

    public bool? AddIncident { get; set; }

    public bool? SolveIncident { get; set; }
}
