/*
 * An identity paper with a number, series, issuer and validity dates, typed by AuthPaperType.
 * FileId and UploadEntityId refer to a stored file by key only, with no navigation here. People
 * point at a paper through AuthPeople.
 */
using System;
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthPaper
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public string? Number { get; set; }

    public string? Series { get; set; }

    public string? IssuedBy { get; set; }

    public DateTime? IssuedAt { get; set; }

    public DateTime? ExpiresAt { get; set; }

    public int? TypeId { get; set; }

    public int? FileId { get; set; }

    public Guid? UploadEntityId { get; set; }

    public virtual AuthPaperType? Type { get; set; }

    public virtual ICollection<AuthPerson> AuthPeople { get; set; } = new List<AuthPerson>();
}
