/*
 * Names a report category within a unit and collects the reports that use it. The Unit navigation
 * is required.
 */
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthReportReportType
{
    public int Id { get; set; }

    public int UnitId { get; set; }

    public string? Name { get; set; }

    public virtual ICollection<AuthReportReport> AuthReportReports { get; set; } = new List<AuthReportReport>();

    public virtual AuthUnit Unit { get; set; } = null!;
}
