/*
 * Describes a position, optionally within a unit. It is linked to users both through
 * AuthUserPosition rows and directly through AuthUsers, and it can be built from a PositionDTO.
 */
using System.Collections.Generic;
using TalviLix.Models.User;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthPosition
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public string? Position { get; set; }

    public virtual AuthUnit? Unit { get; set; }

    public virtual ICollection<AuthUserPosition> AuthUserPositions { get; set; } = new List<AuthUserPosition>();

    public virtual ICollection<AuthUser> AuthUsers { get; set; } = new List<AuthUser>();
    public AuthPosition() { }

    /// <summary>
    /// Copies Id and UnitId as given and turns a null Position into an empty string, so instances
    /// built this way never hold null there.
    /// </summary>
    public AuthPosition(PositionDTO a)
    {
        this.Id = a.Id;
        this.UnitId = a.UnitId;
        this.Position = a.Position ?? "";
    }
}
