/*
 * Join row assigning a user to a position within a unit; all three keys are nullable.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthUserPosition
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public int? UserId { get; set; }

    public int? PositionId { get; set; }

    public virtual AuthPosition? Position { get; set; }

    public virtual AuthUnit? Unit { get; set; }

    public virtual AuthUser? User { get; set; }
}
