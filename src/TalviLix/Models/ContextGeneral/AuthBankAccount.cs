/*
 * A bank account of a unit, with optional links to a bank, a company and a currency by key and
 * navigation. PersonId is a bare key with no navigation property here. Companies can also reach
 * the account through the AuthCompaniesBankAccounts join rows.
 */
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthBankAccount
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public string? Name { get; set; }

    public string? Iban { get; set; }

    public int? BankId { get; set; }

    public int? CompanyId { get; set; }

    public int? PersonId { get; set; }

    public string? CompanyDisplayName { get; set; }

    public int? CurrencyId { get; set; }

    public virtual AuthBank? Bank { get; set; }

    public virtual AuthCompany? Company { get; set; }

    public virtual AuthCurrency? Currency { get; set; }

    public virtual AuthUnit? Unit { get; set; }

    public virtual ICollection<AuthCompaniesBankAccount> AuthCompaniesBankAccounts { get; set; } = new List<AuthCompaniesBankAccount>();
}
