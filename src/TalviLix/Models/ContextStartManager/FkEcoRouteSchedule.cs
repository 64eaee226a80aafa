/*
 * Holds a route schedule with a date range, description, route data text and an active flag.
 */
using System;

namespace TalviLix.Models.ContextStartManager;

public class FkEcoRouteSchedule
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public string? Description { get; set; }
    public string? RouteData { get; set; }
    public bool? IsActive { get; set; }
}
