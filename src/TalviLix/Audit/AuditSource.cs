/*
 * Describes where a change came from; each optional field is copied, truncated, onto every audit
 * row.
 */
namespace TalviLix.Audit;

public sealed record AuditSource(
    int? UserId = null,
    int? UnitId = null,
    string? SourceApp = null,
    string? Channel = null,
    string? IpAddress = null,
    string? UserAgent = null,
    string? CorrelationId = null,
    string? RequestMethod = null,
    string? RequestPath = null,
    string? Reason = null);
