/*
 * Defines the input and output of resolving a third party as a company or a person. The request
 * carries identity, contact and bank-account data plus two behaviour flags. The result reports the
 * ids found, which records were created, and the outcome of the ANAF lookup.
 */
using System.Collections.Generic;

namespace TalviLix.Models.User.DTOs;

public class ThirdPartyResolveRequest
{
    public bool IsCompany { get; set; }
    public string? Cif { get; set; }
    public string? Cnp { get; set; }
    public string? Name { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? EmailAddress { get; set; }
    public string? PhoneNumber { get; set; }

    public string? Iban { get; set; }
    public int? BankId { get; set; }
    public int? CurrencyId { get; set; }
    public string? BankAccountName { get; set; }

    public string? CompanyDisplayName { get; set; }

    public bool CompleteFromAnaf { get; set; }
    /// <summary>
    /// Defaults to true, so a request that omits the field allows creation.
    /// </summary>
    public bool CreateIfMissing { get; set; } = true;
}

public class ThirdPartyResolveResult
{
    public bool IsCompany { get; set; }

    public int? CompanyId { get; set; }
    public int? PersonId { get; set; }
    public int? BankAccountId { get; set; }
    public int? BankId { get; set; }

    public bool CompanyCreated { get; set; }
    public bool PersonCreated { get; set; }
    public bool BankAccountCreated { get; set; }

    public string? Name { get; set; }
    public string? DisplayName { get; set; }
    public string? Cif { get; set; }
    public string? Cnp { get; set; }
    public string? Iban { get; set; }
    public string? BankName { get; set; }

    /// <summary>
    /// Starts as an empty list rather than null, so callers can add to it or enumerate it without a
    /// null check.
    /// </summary>
    public List<string> AnafFilled { get; set; } = new();

    public bool AnafChecked { get; set; }
    public bool AnafFound { get; set; }
    public bool AnafInactive { get; set; }
    public string? AnafError { get; set; }
    public string? AnafAddress { get; set; }
}
