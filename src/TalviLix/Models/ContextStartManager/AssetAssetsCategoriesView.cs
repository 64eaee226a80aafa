/*
 * Joins an asset's name with its CategoryId and the category's Name, Folder and FileName.
 * AssetName and Name start null through null!.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetAssetsCategoriesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string AssetName { get; set; } = null!;

    public int? CategoryId { get; set; }

    public string Name { get; set; } = null!;

    public string? Folder { get; set; }

    public string? FileName { get; set; }
}
