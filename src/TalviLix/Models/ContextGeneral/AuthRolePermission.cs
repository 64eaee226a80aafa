/*
 * Joins one role to one permission by id. Each side has a required navigation.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthRolePermission
{
    public int Id { get; set; }

    public int RoleId { get; set; }

    public int PermissionId { get; set; }

    public virtual AuthPermission Permission { get; set; } = null!;

    public virtual AuthRole Role { get; set; } = null!;
}
