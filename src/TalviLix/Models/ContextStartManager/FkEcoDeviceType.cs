/*
 * Names a device type and ties it to an image id and base type id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoDeviceType
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public int? ImageId { get; set; }
    public string? Name { get; set; }
    public int? BaseDeviceTypeId { get; set; }
}
