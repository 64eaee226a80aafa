/*
 * Ties a truck and configuration to a route schedule id for a date range, with route data text, a
 * status id and an active flag.
 */
using System;

namespace TalviLix.Models.ContextStartManager;

public class FkEcoGarbageTruckRouteSchedule
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public int? RouteScheduleId { get; set; }
    public int? GarbageTruckId { get; set; }
    public int? GarbageTruckConfigurationId { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public string? RouteData { get; set; }
    public int? StatusId { get; set; }
    public string? Description { get; set; }
    public bool? IsActive { get; set; }
}
