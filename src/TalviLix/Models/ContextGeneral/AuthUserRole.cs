/*
 * Holds a required link to one role through RoleId.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthUserRole
{
    public int Id { get; set; }

    public int RoleId { get; set; }

    public virtual AuthRole Role { get; set; } = null!;
}
