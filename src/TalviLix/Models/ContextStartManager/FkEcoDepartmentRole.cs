/*
 * Pairs a department id with a role id, both nullable.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoDepartmentRole
{
    public int? Id { get; set; }
    public int? DepartmentId { get; set; }
    public int? RoleId { get; set; }
}
