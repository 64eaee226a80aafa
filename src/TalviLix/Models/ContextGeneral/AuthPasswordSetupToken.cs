/*
 * Records a password setup token issued to one user for one migration device, with an expiry time
 * and a nullable used flag. Device and User are initialised with null!, so they stay null until
 * set or loaded.
 */
using System;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthPasswordSetupToken
{
    public int Id { get; set; }

    public int UserId { get; set; }

    public string? Token { get; set; }

    public DateTime ExpiresAt { get; set; }

    public bool? Used { get; set; }

    public int DeviceId { get; set; }

    public virtual AuthMigrationDevice Device { get; set; } = null!;

    public virtual AuthUser User { get; set; } = null!;
}
