/*
 * Defines a named permission with a description. AuthRolePermissions lists the role links that
 * grant it and starts as an empty list.
 */
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthPermission
{
    public int Id { get; set; }

    public string? Name { get; set; }

    public string? Description { get; set; }

    public virtual ICollection<AuthRolePermission> AuthRolePermissions { get; set; } = new List<AuthRolePermission>();
}
