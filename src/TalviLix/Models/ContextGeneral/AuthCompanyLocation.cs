/*
 * Links a company to one of its addresses within a unit, and keeps a Cif column of its own beside
 * the company's.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthCompanyLocation
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public string? Cif { get; set; }

    public int? AddressId { get; set; }

    public int? CompanyId { get; set; }

    public virtual AuthAddress? Address { get; set; }

    public virtual AuthCompany? Company { get; set; }

    public virtual AuthUnit? Unit { get; set; }
}
