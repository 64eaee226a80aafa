/*
 * Join row tying a person to an address within a unit, so one person can have several addresses
 * and one address several people.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthPersonAddress
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public int? AddressId { get; set; }

    public int? PersonId { get; set; }

    public virtual AuthAddress? Address { get; set; }

    public virtual AuthPerson? Person { get; set; }

    public virtual AuthUnit? Unit { get; set; }
}
