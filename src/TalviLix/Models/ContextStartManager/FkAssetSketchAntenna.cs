/*
 * Records an antenna file with naming, room and uploader fields.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkAssetSketchAntenna
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public string? Name { get; set; }
    public string? FileName { get; set; }
    public string? Folder { get; set; }
    public string? CustomId { get; set; }
    public int? RoomId { get; set; }
    public int? UploadedById { get; set; }
    /// <summary>
    /// IsPlaced is nullable, so null is a third state beside true and false.
    /// </summary>
    public bool? IsPlaced { get; set; }
}
