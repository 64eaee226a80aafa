/*
 * Records one security event: its type, a success flag, client IP, user agent, a username hash, a
 * correlation id, details and a creation time. User and unit are nullable, so an event can be
 * stored without either. Id is a long.
 */
using System;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthSecurityEvent
{
    public long Id { get; set; }

    public int? UserId { get; set; }

    public int? UnitId { get; set; }

    public string EventType { get; set; } = null!;

    public bool Success { get; set; }

    public string? IpAddress { get; set; }

    public string? UserAgent { get; set; }

    public string? UsernameHash { get; set; }

    public string? CorrelationId { get; set; }

    public string? Details { get; set; }

    public DateTime CreatedAt { get; set; }

    public virtual AuthUser? User { get; set; }
}
