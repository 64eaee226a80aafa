/*
 * Lists the named permission kinds for a unit. Permission rows refer to one through
 * IdPermisionNom, and report users may carry one as their optional Permission.
 */
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthReportReportPermissionsNomenclature
{
    public int Id { get; set; }

    public int UnitId { get; set; }

    public string? Name { get; set; }

    public virtual ICollection<AuthReportReportPermission> AuthReportReportPermissions { get; set; } = new List<AuthReportReportPermission>();

    public virtual ICollection<AuthReportReportUser> AuthReportReportUsers { get; set; } = new List<AuthReportReportUser>();
}
