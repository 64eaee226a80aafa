/*
 * Pairs a device id with an eco island id, both nullable.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoEcoIslandDevice
{
    public int? Id { get; set; }
    public int? IdDevice { get; set; }
    public int? EcoIslandId { get; set; }
}
