/*
 * Join row linking a company to a bank account within a unit; all three keys are nullable, so any
 * link may be unset.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthCompaniesBankAccount
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public int? CompanyId { get; set; }

    public int? BankAccountId { get; set; }

    public virtual AuthBankAccount? BankAccount { get; set; }

    public virtual AuthCompany? Company { get; set; }

    public virtual AuthUnit? Unit { get; set; }
}
