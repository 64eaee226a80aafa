/*
 * Pairs a configuration schedule id with an area id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoGarbageTruckConfigurationSchedulesArea
{
    public int? Id { get; set; }
    public int? GarbageTruckConfigurationSchedulesId { get; set; }
    public int? AreaId { get; set; }
}
