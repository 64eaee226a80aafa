/*
 * Pairs a garbage truck id with a device id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoGarbageTruckDevice
{
    public int? Id { get; set; }
    public int? IdGarbageTruck { get; set; }
    public int? IdDevice { get; set; }
}
