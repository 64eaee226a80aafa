/*
 * Schedules a truck with a configuration from a depot location id, with a start date and crew
 * count.
 */
using System;

namespace TalviLix.Models.ContextStartManager;

public class FkEcoGarbageTruckConfigurationSchedule
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public int? GarbageTruckId { get; set; }
    public int? GarbageTruckConfigurationId { get; set; }
    public int? DepotLocationId { get; set; }
    public DateTime? StartDate { get; set; }
    public int? CrewCount { get; set; }
}
