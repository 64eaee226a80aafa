/*
 * Holds a person category Name with an optional Color kept as text.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetPersonCategoriesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string Name { get; set; } = null!;

    public string? Color { get; set; }
}
