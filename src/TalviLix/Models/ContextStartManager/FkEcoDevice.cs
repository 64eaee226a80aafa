/*
 * Describes one device: identifiers such as Mac, SimId and CustomId, a manufacturer id, a link,
 * naming, and a base type id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoDevice
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public string? Mac { get; set; }
    public string? SimId { get; set; }
    public string? CustomId { get; set; }
    public int? IdManufacturer { get; set; }
    public string? Link { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public int? BaseDeviceTypeId { get; set; }
}
