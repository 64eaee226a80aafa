/*
 * Links a UserId to a RoleId; both are nullable integers.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetUserRoleView
{
    public int? Id { get; set; }

    public int? UserId { get; set; }

    public int? RoleId { get; set; }
}
