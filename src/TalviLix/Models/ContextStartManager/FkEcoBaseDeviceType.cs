/*
 * Names a base device type; it has no UnitId.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoBaseDeviceType
{
    public int? Id { get; set; }
    public string? Name { get; set; }
}
