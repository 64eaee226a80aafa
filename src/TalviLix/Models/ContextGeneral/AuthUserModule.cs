/*
 * Join row granting a module to a user within a unit. It is audited, and AuthUser is declared as
 * its audit parent, keyed by UserId.
 */
using TalviLix.Audit;

namespace TalviLix.Models.ContextGeneral;

[Audited]
[AuditParent(typeof(AuthUser), nameof(UserId))]
public partial class AuthUserModule
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public int? UserId { get; set; }

    public int? ModuleId { get; set; }

    public virtual AuthModule? Module { get; set; }

    public virtual AuthUnit? Unit { get; set; }

    public virtual AuthUser? User { get; set; }
}
