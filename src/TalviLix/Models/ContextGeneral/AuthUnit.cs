/*
 * Represents a unit, the record that many other rows hang from. It holds a unique identifier
 * string and an optional company, language and provisioning key. It has at most one configuration,
 * one detail and one extra-option record, plus collections of unit-scoped rows such as users,
 * companies, modules, reports and localities. Every collection starts as an empty list, so a new
 * unit can take children before anything assigns them. The DTO constructor sets only the active
 * flag, the company and the identifier.
 */
using System;
using System.Collections.Generic;
using TalviLix.Models.User;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthUnit
{
    public int Id { get; set; }

    /// <summary>
    /// Non-nullable string. The DTO constructor always gives it a value, while the parameterless
    /// constructor leaves it null despite the null! initializer.
    /// </summary>
    public string Uniqueidentifier { get; set; } = null!;

    public int? CompanyId { get; set; }

    /// <summary>
    /// Nullable, so null is a separate state from false. Only the DTO constructor sets it, always
    /// to true.
    /// </summary>
    public bool? IsActive { get; set; }

    public int? LanguageId { get; set; }

    public int? ProvisioningKeyId { get; set; }

    /// <summary>
    /// These three are single optional dependents rather than collections, so a unit reaches at
    /// most one configuration, one detail and one extra-option record through them.
    /// </summary>
    public virtual AuthUnitConfiguration? AuthUnitConfiguration { get; set; }

    public virtual AuthUnitDetail? AuthUnitDetail { get; set; }

    public virtual AuthUnitExtraOption? AuthUnitExtraOption { get; set; }

    /// <summary>
    /// Each collection below starts as a new empty List, so adding to it on a fresh instance needs
    /// no null check. Replacing a list through its setter is still allowed.
    /// </summary>
    public virtual ICollection<AuthAddress> AuthAddresses { get; set; } = new List<AuthAddress>();

    public virtual ICollection<AuthAdministrativeCounty> AuthAdministrativeCounties { get; set; } = new List<AuthAdministrativeCounty>();

    public virtual ICollection<AuthApiCredential> AuthApiCredentials { get; set; } = new List<AuthApiCredential>();

    public virtual ICollection<AuthApiKey> AuthApiKeys { get; set; } = new List<AuthApiKey>();

    public virtual ICollection<AuthBankAccount> AuthBankAccounts { get; set; } = new List<AuthBankAccount>();

    public virtual ICollection<AuthClientsOld> AuthClientsOlds { get; set; } = new List<AuthClientsOld>();

    public virtual ICollection<AuthCommunBuilding> AuthCommunBuildings { get; set; } = new List<AuthCommunBuilding>();

    public virtual ICollection<AuthCompany> AuthCompanies { get; set; } = new List<AuthCompany>();

    public virtual ICollection<AuthCompaniesBankAccount> AuthCompaniesBankAccounts { get; set; } = new List<AuthCompaniesBankAccount>();

    public virtual ICollection<AuthCompanyContactPerson> AuthCompanyContactPeople { get; set; } = new List<AuthCompanyContactPerson>();

    public virtual ICollection<AuthCompanyLocation> AuthCompanyLocations { get; set; } = new List<AuthCompanyLocation>();

    public virtual ICollection<AuthCompanyVatType> AuthCompanyVatTypes { get; set; } = new List<AuthCompanyVatType>();

    public virtual ICollection<AuthConsumable> AuthConsumables { get; set; } = new List<AuthConsumable>();

    public virtual ICollection<AuthDepartment> AuthDepartments { get; set; } = new List<AuthDepartment>();

    public virtual ICollection<AuthDynamicReport> AuthDynamicReports { get; set; } = new List<AuthDynamicReport>();

    public virtual ICollection<AuthGroup> AuthGroups { get; set; } = new List<AuthGroup>();

    public virtual ICollection<AuthInventory> AuthInventories { get; set; } = new List<AuthInventory>();

    public virtual ICollection<AuthInventoryAdministrator> AuthInventoryAdministrators { get; set; } = new List<AuthInventoryAdministrator>();

    public virtual ICollection<AuthInventoryType> AuthInventoryTypes { get; set; } = new List<AuthInventoryType>();

    public virtual ICollection<AuthMigrationDevice> AuthMigrationDevices { get; set; } = new List<AuthMigrationDevice>();

    public virtual ICollection<AuthModuleUrlTag> AuthModuleUrlTags { get; set; } = new List<AuthModuleUrlTag>();

    public virtual ICollection<AuthModule> AuthModules { get; set; } = new List<AuthModule>();

    public virtual ICollection<AuthPerson> AuthPeople { get; set; } = new List<AuthPerson>();

    public virtual ICollection<AuthPersonAddress> AuthPersonAddresses { get; set; } = new List<AuthPersonAddress>();

    public virtual ICollection<AuthPosition> AuthPositions { get; set; } = new List<AuthPosition>();

    public virtual ICollection<AuthRefreshToken> AuthRefreshTokens { get; set; } = new List<AuthRefreshToken>();

    public virtual ICollection<AuthReportReportModule> AuthReportReportModules { get; set; } = new List<AuthReportReportModule>();

    public virtual ICollection<AuthReportReportType> AuthReportReportTypes { get; set; } = new List<AuthReportReportType>();

    public virtual ICollection<AuthReportReportUser> AuthReportReportUsers { get; set; } = new List<AuthReportReportUser>();

    public virtual ICollection<AuthReportReport> AuthReportReports { get; set; } = new List<AuthReportReport>();

    public virtual ICollection<AuthUnitBudgetSource> AuthUnitBudgetSources { get; set; } = new List<AuthUnitBudgetSource>();

    public virtual ICollection<AuthUnitLocality> AuthUnitLocalities { get; set; } = new List<AuthUnitLocality>();

    public virtual ICollection<AuthUnitLogo> AuthUnitLogos { get; set; } = new List<AuthUnitLogo>();

    public virtual ICollection<AuthUserAddress> AuthUserAddresses { get; set; } = new List<AuthUserAddress>();

    public virtual ICollection<AuthUserDepartment> AuthUserDepartments { get; set; } = new List<AuthUserDepartment>();

    public virtual ICollection<AuthUserGroup> AuthUserGroups { get; set; } = new List<AuthUserGroup>();

    public virtual ICollection<AuthUserModule> AuthUserModules { get; set; } = new List<AuthUserModule>();

    public virtual ICollection<AuthUserPosition> AuthUserPositions { get; set; } = new List<AuthUserPosition>();

    public virtual ICollection<AuthUser> AuthUsers { get; set; } = new List<AuthUser>();

    public virtual AuthCompany? Company { get; set; }

    public virtual AuthLanguage? Language { get; set; }

    public virtual AuthProvisioningKey? ProvisioningKey { get; set; }
    /// <summary>
    /// Leaves every scalar at its default: Id is 0, the nullable ids and IsActive are null, and
    /// Uniqueidentifier is null.
    /// </summary>
    public AuthUnit() { }

    /// <summary>
    /// Builds a new unit from a UnitDTO. Id, LanguageId and ProvisioningKeyId are not copied, so Id
    /// stays 0 and the other two stay null.
    /// </summary>
    public AuthUnit(UnitDTO u)
    {
        // Units built from a DTO always start active, whatever the DTO holds.
        this.IsActive = true;
        this.CompanyId = u.CompanyId;
        // Keeps the DTO's identifier unless it is null or empty; in that case a fresh Guid in its
        // default hyphenated form is used. For example, "ABC" stays "ABC", while "" or null
        // becomes a new 36-character Guid string. A string of spaces is not empty, so it is kept
        // as is.
        this.Uniqueidentifier = ((u?.Uniqueidentifier ?? "") != "") ? u?.Uniqueidentifier ?? "" : Guid.NewGuid().ToString() ;
        }
}
