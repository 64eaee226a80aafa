/*
 * Records a room file linked to a sketch id, with naming and uploader fields.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkAssetSketchRoom
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public string? Name { get; set; }
    public string? FileName { get; set; }
    public string? Folder { get; set; }
    public int? UploadedById { get; set; }
    public int? SketchId { get; set; }
    /// <summary>
    /// Points is a single string; nothing here parses it.
    /// </summary>
    public string? Points { get; set; }
    public string? Tag { get; set; }
}
