/*
 * Holds a category Name, which is required by type, with an optional Folder and FileName.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetCategoriesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string Name { get; set; } = null!;

    public string? Folder { get; set; }

    public string? FileName { get; set; }
}
