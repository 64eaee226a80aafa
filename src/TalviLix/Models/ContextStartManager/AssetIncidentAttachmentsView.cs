/*
 * Records a file, given by Folder and Filename, attached to an IncidentId, with Details, uploader
 * id and UploadedDate. Only Filename is non-nullable by type.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetIncidentAttachmentsView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? IncidentId { get; set; }

    public string? Folder { get; set; }

    public string Filename { get; set; } = null!;

    public string? Details { get; set; }

    public int? UploadedBy { get; set; }

    public DateTime? UploadedDate { get; set; }
}
