/*
 * Join row assigning a user to a department within a unit; a user can hold several such rows.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthUserDepartment
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public int? UserId { get; set; }

    public int? DepartmentId { get; set; }

    public virtual AuthDepartment? Department { get; set; }

    public virtual AuthUnit? Unit { get; set; }

    public virtual AuthUser? User { get; set; }
}
