/*
 * Links a DepartmentId to a RoleId; both ids are nullable integers.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetDepartmentRoleView
{
    public int? Id { get; set; }

    public int? DepartmentId { get; set; }

    public int? RoleId { get; set; }
}
