/*
 * Join row putting a user into a group within a unit; all three keys are nullable.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthUserGroup
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public int? UserId { get; set; }

    public int? GroupId { get; set; }

    public virtual AuthGroup? Group { get; set; }

    public virtual AuthUnit? Unit { get; set; }

    public virtual AuthUser? User { get; set; }
}
