/*
 * Pairs a truck route schedule id with an island dumpster id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoGarbageTruckRouteSchedulesIslandDumpster
{
    public int? Id { get; set; }
    public int? GarbageTruckRouteScheduleId { get; set; }
    public int? IslandDumpsterId { get; set; }
}
