/*
 * For an area and dumpster type, sets pickup and dumping durations and a dumping location id, all
 * nullable.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoAreaDumpsterTypeConfiguration
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public int? AreaId { get; set; }
    public int? DumpsterTypeId { get; set; }
    public int? PickupDuration { get; set; }
    public int? DumpingDuration { get; set; }
    public int? DumpingLocationId { get; set; }
}
