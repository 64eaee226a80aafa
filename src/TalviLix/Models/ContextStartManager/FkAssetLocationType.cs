/*
 * Names a location type and pairs it with a nullable integer code.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkAssetLocationType
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public string? Name { get; set; }
    public int? EnumCode { get; set; }
}
