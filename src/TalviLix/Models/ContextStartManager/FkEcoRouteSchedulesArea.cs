/*
 * Pairs a route schedule id with an area id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoRouteSchedulesArea
{
    public int? Id { get; set; }
    public int? RouteScheduleId { get; set; }
    public int? AreaId { get; set; }
}
