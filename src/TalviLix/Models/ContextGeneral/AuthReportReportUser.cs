/*
 * Assigns a user to a report within a unit. Detailed per-module grants for that assignment sit in
 * AuthReportReportPermissions.
 */
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthReportReportUser
{
    public int Id { get; set; }

    public int IdReport { get; set; }

    public int UnitId { get; set; }

    public int IdUser { get; set; }

    /// <summary>
    /// Optional single permission kind for the user, kept apart from the per-module rows. Null
    /// leaves Permission empty.
    /// </summary>
    public int? PermissionId { get; set; }

    public virtual AuthReportReport IdReportNavigation { get; set; } = null!;

    public virtual AuthUser IdUserNavigation { get; set; } = null!;

    public virtual ICollection<AuthReportReportPermission> AuthReportReportPermissions { get; set; } = new List<AuthReportReportPermission>();

    public virtual AuthReportReportPermissionsNomenclature? Permission { get; set; }

    public virtual AuthUnit Unit { get; set; } = null!;
}
