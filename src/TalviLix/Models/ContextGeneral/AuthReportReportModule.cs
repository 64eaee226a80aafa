/*
 * Links one report to one module within a unit, using three non-nullable ids. The permission rows
 * attached to this link hang off AuthReportReportPermissions, and all three single navigations are
 * required.
 */
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthReportReportModule
{
    public int Id { get; set; }

    public int IdReport { get; set; }

    public int UnitId { get; set; }

    public int IdModule { get; set; }

    public virtual AuthModule IdModuleNavigation { get; set; } = null!;

    public virtual AuthReportReport IdReportNavigation { get; set; } = null!;

    public virtual ICollection<AuthReportReportPermission> AuthReportReportPermissions { get; set; } = new List<AuthReportReportPermission>();

    public virtual AuthUnit Unit { get; set; } = null!;
}
