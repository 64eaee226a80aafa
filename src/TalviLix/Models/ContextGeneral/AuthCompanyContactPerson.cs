/*
 * Join row naming a person as a contact of a company within a unit; each key is nullable.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthCompanyContactPerson
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public int? CompanyId { get; set; }

    public int? PersonId { get; set; }

    public virtual AuthCompany? Company { get; set; }

    public virtual AuthPerson? Person { get; set; }

    public virtual AuthUnit? Unit { get; set; }
}
