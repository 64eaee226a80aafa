/*
 * Pairs a truck route schedule id with an area id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoGarbageTruckRouteSchedulesArea
{
    public int? Id { get; set; }
    public int? GarbageTruckRouteScheduleId { get; set; }
    public int? AreaId { get; set; }
}
