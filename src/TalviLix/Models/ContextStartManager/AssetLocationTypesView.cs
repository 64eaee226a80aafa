/*
 * Holds a location type Name with an integer EnumCode that is not decoded here.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetLocationTypesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string? Name { get; set; }

    public int? EnumCode { get; set; }
}
