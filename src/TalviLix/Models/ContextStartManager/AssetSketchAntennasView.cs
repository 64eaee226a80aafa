/*
 * Describes an antenna record tied to a RoomId, with an uploader id and an IsPlaced flag. Name,
 * FileName, Folder and CustomId are non-nullable by type but start null through null!.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetSketchAntennasView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string Name { get; set; } = null!;

    public string FileName { get; set; } = null!;

    public string Folder { get; set; } = null!;

    public string CustomId { get; set; } = null!;

    public int? RoomId { get; set; }

    public int? UploadedById { get; set; }

    public bool? IsPlaced { get; set; }
}
