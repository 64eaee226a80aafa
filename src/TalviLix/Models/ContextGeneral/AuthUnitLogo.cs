/*
 * Stores a logo image for a unit as raw bytes, with an optional variant label, content type, file
 * name and update stamps. A unit can hold several logos.
 */
using System;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthUnitLogo
{
    public int Id { get; set; }

    public int UnitId { get; set; }

    public string? Variant { get; set; }

    public byte[] Content { get; set; } = null!;

    public string? ContentType { get; set; }

    public string? FileName { get; set; }

    public DateTime? UpdatedAt { get; set; }

    public int? UpdatedByUserId { get; set; }

    public virtual AuthUnit Unit { get; set; } = null!;
}
