/*
 * Pairs a container id with a manufacturer id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoManufacturerContainer
{
    public int? Id { get; set; }
    public int? ContainerId { get; set; }
    public int? ManufacturerId { get; set; }
}
