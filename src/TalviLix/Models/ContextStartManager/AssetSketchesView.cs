/*
 * Names a sketch file by FileName and Folder for a BuildingId, with its uploader id.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetSketchesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string Name { get; set; } = null!;

    public string FileName { get; set; } = null!;

    public string Folder { get; set; } = null!;

    public int? UploadedById { get; set; }

    public int? BuildingId { get; set; }
}
