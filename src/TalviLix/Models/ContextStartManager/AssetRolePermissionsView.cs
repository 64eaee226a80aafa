/*
 * Links a RoleId to a PermissionId; both are nullable integers.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetRolePermissionsView
{
    public int? Id { get; set; }

    public int? RoleId { get; set; }

    public int? PermissionId { get; set; }
}
