/*
 * Maps the table in which Liquibase records each applied change set. Id, Author and Filename
 * identify a change set, Dateexecuted and Orderexecuted record when and in which order it ran, and
 * Md5sum holds its checksum.
 */
using System;

namespace TalviLix.Models.ContextGeneral;

public partial class Databasechangelog
{
    public string Id { get; set; } = null!;

    public string Author { get; set; } = null!;

    public string Filename { get; set; } = null!;

    public DateTime Dateexecuted { get; set; }

    public int Orderexecuted { get; set; }

    public string Exectype { get; set; } = null!;

    public string? Md5sum { get; set; }

    public string? Description { get; set; }

    public string? Comments { get; set; }

    public string? Tag { get; set; }

    public string? Liquibase { get; set; }

    public string? Contexts { get; set; }

    public string? Labels { get; set; }

    public string? DeploymentId { get; set; }
}
