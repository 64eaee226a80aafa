/*
 * Records one file attached to an AssetId, with its Folder, Filename, uploader id and TypeId; only
 * Filename is non-nullable by type.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetAttachmentsView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string? Folder { get; set; }

    public string Filename { get; set; } = null!;

    public int? AssetId { get; set; }

    public int? UploadedById { get; set; }

    public int? TypeId { get; set; }
}
