/*
 * Links a user to an address within a unit. All three ids are nullable, yet the navigations are
 * declared non-null with null!, so they stay null until set or loaded.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthUserAddress
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public int? AddressId { get; set; }

    public int? UserId { get; set; }
    
    public virtual AuthAddress Address { get; set; } = null!;

    public virtual AuthUnit Unit { get; set; } = null!;

    public virtual AuthUser User { get; set; } = null!;
}
