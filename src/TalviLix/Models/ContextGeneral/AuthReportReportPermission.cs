/*
 * Grants one permission kind to one report user for one report module. It joins three records by
 * non-nullable ids, and each has a required navigation.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthReportReportPermission
{
    public int Id { get; set; }

    public int IdReportModule { get; set; }

    public int IdReportUser { get; set; }

    public int IdPermisionNom { get; set; }

    public virtual AuthReportReportPermissionsNomenclature IdPermisionNomNavigation { get; set; } = null!;

    public virtual AuthReportReportModule IdReportModuleNavigation { get; set; } = null!;

    public virtual AuthReportReportUser IdReportUserNavigation { get; set; } = null!;
}
