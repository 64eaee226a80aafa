/*
 * Carries five nullable fields, Name as text and the rest as integers, with no validation.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetAppTypesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? TypeCategory { get; set; }

    public string? Name { get; set; }

    public int? Code { get; set; }
}
