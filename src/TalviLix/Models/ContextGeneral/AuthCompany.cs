/*
 * A company of a unit, with identifying codes, contact details and flags. Every column but Id is
 * nullable, IsActive and IsVatpayer included, so null has to be handled apart from false. The
 * collections hang the company's bank accounts, contacts, locations, VAT types, old client rows
 * and units off it, each starting as an empty list. CompanyTypeId has no navigation property here.
 */
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthCompany
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public string? Name { get; set; }

    public string? Cif { get; set; }

    public string? Nirc { get; set; }

    public string? Website { get; set; }

    public string? EmailAddress { get; set; }

    public string? PhoneNumber { get; set; }

    /// <summary>
    /// BankId links one bank directly, apart from the accounts in AuthBankAccounts, which carry
    /// their own BankId.
    /// </summary>
    public int? BankId { get; set; }

    public decimal? SocialCapital { get; set; }

    public bool? IsActive { get; set; }

    public bool? IsVatpayer { get; set; }

    public int? CompanyTypeId { get; set; }

    public virtual AuthBank? Bank { get; set; }

    public virtual AuthUnit? Unit { get; set; }

    public virtual ICollection<AuthBankAccount> AuthBankAccounts { get; set; } = new List<AuthBankAccount>();

    public virtual ICollection<AuthClientsOld> AuthClientsOlds { get; set; } = new List<AuthClientsOld>();

    public virtual ICollection<AuthCompaniesBankAccount> AuthCompaniesBankAccounts { get; set; } = new List<AuthCompaniesBankAccount>();

    public virtual ICollection<AuthCompanyContactPerson> AuthCompanyContactPeople { get; set; } = new List<AuthCompanyContactPerson>();

    public virtual ICollection<AuthCompanyLocation> AuthCompanyLocations { get; set; } = new List<AuthCompanyLocation>();

    public virtual ICollection<AuthCompanyVatType> AuthCompanyVatTypes { get; set; } = new List<AuthCompanyVatType>();

    public virtual ICollection<AuthUnit> AuthUnits { get; set; } = new List<AuthUnit>();
}
