/*
 * Pairs a device id with an island dumpster id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoIslandDumpsterDevice
{
    public int? Id { get; set; }
    public int? IdDevice { get; set; }
    public int? IdIslandDumpster { get; set; }
}
