/*
 * Stores one connection string for a report. Several rows may share one IdReport, which matches
 * the report's collection.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthReportReportConnectionString
{
    public int Id { get; set; }

    public int IdReport { get; set; }

    public string? ConnectionString { get; set; }

    public virtual AuthReportReport IdReportNavigation { get; set; } = null!;
}
