using System;
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User.DTOs;

/// <summary>
/// Result of an ANAF lookup for a company by CUI.
/// </summary>
public class AnafCompanyDTO
{
    /// <summary>CUI the data belongs to.</summary>
    public string Cui { get; set; } = string.Empty;

    /// <summary>True when ANAF returned data for this CUI.</summary>
    public bool Found { get; set; }

    /// <summary>
    /// These stay null unless filled.
    /// </summary>
    public string? Name { get; set; }
    public string? Address { get; set; }
    public string? RegistrationNumber { get; set; }
    public string? CaenCode { get; set; }
    public string? RegistrationState { get; set; }
    public DateOnly? RegistrationDate { get; set; }
    public string? LegalForm { get; set; }
    /// <summary>
    /// VatPayer and Inactive cannot be null, so they read false when no data was returned. Check
    /// Found before trusting a false.
    /// </summary>
    public bool VatPayer { get; set; }
    public bool Inactive { get; set; }
    public DateOnly? InactivationDate { get; set; }
    public DateOnly? DeregistrationDate { get; set; }
    public string? Phone { get; set; }
    public string? PostalCode { get; set; }
    public string? County { get; set; }
    public string? Locality { get; set; }
    public string? Street { get; set; }
    public string? StreetNumber { get; set; }
    public string? AddressDetails { get; set; }
}
