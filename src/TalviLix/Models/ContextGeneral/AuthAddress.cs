/*
 * An address row of a unit, audited on insert, update and delete. The attribute leaves its Ignore
 * and Mask lists empty, so no property is left out of the audit snapshots or masked. Banks, common
 * buildings, company locations, and the person and user link tables refer to it through the five
 * collections. Each collection starts as an empty list, so code can add to it before the entity is
 * loaded or saved.
 */
using System.Collections.Generic;
using TalviLix.Audit;

namespace TalviLix.Models.ContextGeneral;

[Audited]
public partial class AuthAddress
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public string? Street { get; set; }

    public string? Number { get; set; }

    public string? Block { get; set; }

    public string? Stair { get; set; }

    public string? Floor { get; set; }

    public string? Apartment { get; set; }

    public string? Sector { get; set; }

    public string? Settlement { get; set; }

    public int? SettlementCode { get; set; }

    public string? County { get; set; }

    public string? Village { get; set; }

    public string? Country { get; set; }

    public int? CountryCode { get; set; }

    public string? PostalCode { get; set; }

    public int? StreetCode { get; set; }

    public decimal? Latitude { get; set; }

    public decimal? Longitude { get; set; }

    public virtual AuthUnit? Unit { get; set; }

    public virtual ICollection<AuthBank> AuthBanks { get; set; } = new List<AuthBank>();

    public virtual ICollection<AuthCommunBuilding> AuthCommunBuildings { get; set; } = new List<AuthCommunBuilding>();

    public virtual ICollection<AuthCompanyLocation> AuthCompanyLocations { get; set; } = new List<AuthCompanyLocation>();

    public virtual ICollection<AuthPersonAddress> AuthPersonAddresses { get; set; } = new List<AuthPersonAddress>();

    public virtual ICollection<AuthUserAddress> AuthUserAddresses { get; set; } = new List<AuthUserAddress>();
}
