/*
 * Defines a report within a unit, with a required report type. Its connection strings, module
 * links and user assignments are held in collections that start as empty lists.
 */
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthReportReport
{
    public int Id { get; set; }

    public int UnitId { get; set; }

    public int IdReportType { get; set; }

    public string? Name { get; set; }

    /// <summary>
    /// Declared non-null but initialised with null!, so it is null until assigned or loaded.
    /// IdReportType carries the key.
    /// </summary>
    public virtual AuthReportReportType IdReportTypeNavigation { get; set; } = null!;

    public virtual ICollection<AuthReportReportConnectionString> AuthReportReportConnectionStrings { get; set; } = new List<AuthReportReportConnectionString>();

    public virtual ICollection<AuthReportReportModule> AuthReportReportModules { get; set; } = new List<AuthReportReportModule>();

    public virtual ICollection<AuthReportReportUser> AuthReportReportUsers { get; set; } = new List<AuthReportReportUser>();

    public virtual AuthUnit Unit { get; set; } = null!;
}
