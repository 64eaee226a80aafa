/*
 * Defines a named role within a unit, with an optional description. Role-permission and user-role
 * link rows, both starting as empty lists, connect it to permissions and users.
 */
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthRole
{
    public int Id { get; set; }

    public int UnitId { get; set; }

    public string Name { get; set; } = null!;

    public string? Description { get; set; }

    public virtual ICollection<AuthRolePermission> AuthRolePermissions { get; set; } = new List<AuthRolePermission>();

    public virtual ICollection<AuthUserRole> AuthUserRoles { get; set; } = new List<AuthUserRole>();
}
