/*
 * Names a person category and keeps its color as plain text.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkAssetPersonCategory
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public string? Name { get; set; }
    public string? Color { get; set; }
}
