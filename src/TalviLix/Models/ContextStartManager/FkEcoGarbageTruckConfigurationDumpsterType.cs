/*
 * States how many dumpsters of one type a truck configuration holds, as a nullable Amount.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoGarbageTruckConfigurationDumpsterType
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public int? GarbageTruckConfigurationId { get; set; }
    public int? DumpsterTypeId { get; set; }
    public int? Amount { get; set; }
}
