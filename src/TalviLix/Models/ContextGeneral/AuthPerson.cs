/*
 * A person of a unit: names, personal identification number, contact details, and an optional
 * gender and identity paper. Every scalar column but Id is nullable, IsActive included, so an
 * unknown state differs from an inactive one. The collections hold the rows that refer to the
 * person: old client records, company contact links, inventory administrator rows, address links
 * and user accounts. Each collection starts as an empty list.
 */
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthPerson
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public string? FirstName { get; set; }

    public string? LastName { get; set; }

    public string? PersonalIdentificationNumber { get; set; }

    public string? EmailAddress { get; set; }

    public string? PhoneNumber { get; set; }

    public bool? IsActive { get; set; }

    public int? GenderId { get; set; }

    public int? PaperId { get; set; }

    public virtual AuthGender? Gender { get; set; }

    public virtual AuthPaper? Paper { get; set; }

    public virtual AuthUnit? Unit { get; set; }

    public virtual ICollection<AuthClientsOld> AuthClientsOlds { get; set; } = new List<AuthClientsOld>();

    public virtual ICollection<AuthCompanyContactPerson> AuthCompanyContactPeople { get; set; } = new List<AuthCompanyContactPerson>();

    public virtual ICollection<AuthInventoryAdministrator> AuthInventoryAdministrators { get; set; } = new List<AuthInventoryAdministrator>();

    public virtual ICollection<AuthPersonAddress> AuthPersonAddresses { get; set; } = new List<AuthPersonAddress>();

    public virtual ICollection<AuthUser> AuthUsers { get; set; } = new List<AuthUser>();
}
