/*
 * A building of a unit at one address. Unlike most entities here, UnitId and IdAddress are
 * non-nullable and both navigations are marked null!, so every row needs a unit and an address.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthCommunBuilding
{
    public int Id { get; set; }

    public int UnitId { get; set; }

    public int IdAddress { get; set; }

    public string? Name { get; set; }

    public string? Description { get; set; }

    public string? Cf { get; set; }

    public decimal BuiltUpArea { get; set; }

    public decimal UsableArea { get; set; }

    public int? RoomsNumber { get; set; }

    public bool? IsActive { get; set; }

    public virtual AuthAddress IdAddressNavigation { get; set; } = null!;

    public virtual AuthUnit Unit { get; set; } = null!;
}
