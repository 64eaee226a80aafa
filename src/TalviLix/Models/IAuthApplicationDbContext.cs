/*
 * Declares the entity sets that one EF Core context exposes as DbSet properties, so services can
 * depend on this interface instead of a concrete context. Reads go through these sets. Changes are
 * written by calling SaveChanges or SaveChangesAsync on the DbContext returned by
 * IDbContext.Instance, which is the only way the interface reaches change tracking, transactions
 * or the database facade. A disposed context can no longer serve queries from any of these sets.
 */
using Microsoft.EntityFrameworkCore;
using OpenIddict.EntityFrameworkCore.Models;
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models;

/// <summary>
/// IDbContext already extends IDisposable, so listing it again adds no member, and an
/// implementation writes one Dispose that serves both.
/// </summary>
public interface IAuthApplicationDbContext : IDbContext, IDisposable
{
    /// <summary>
    /// Each set has a public setter so that an implementing DbContext can assign it; EF Core also
    /// fills such properties when the context is constructed.
    /// </summary>
    DbSet<AuthAddress> AuthAddresses { get; set; }

    DbSet<AuthAdministrativeCounty> AuthAdministrativeCounties { get; set; }

    DbSet<AuthApiCredential> AuthApiCredentials { get; set; }

    DbSet<AuthApiKey> AuthApiKeys { get; set; }

    DbSet<AuthApiType> AuthApiTypes { get; set; }

    DbSet<AuthBank> AuthBanks { get; set; }

    DbSet<AuthBankAccount> AuthBankAccounts { get; set; }

    DbSet<AuthBaseModule> AuthBaseModules { get; set; }

    DbSet<AuthBaseModulesTranslation> AuthBaseModulesTranslations { get; set; }

    DbSet<AuthChangePasswordPendingRequest> AuthChangePasswordPendingRequests { get; set; }

    DbSet<AuthClient> AuthClients { get; set; }

    DbSet<AuthClientsOld> AuthClientsOlds { get; set; }

    DbSet<AuthCommunBuilding> AuthCommunBuildings { get; set; }

    DbSet<AuthCommunDegreeRelationship> AuthCommunDegreeRelationships { get; set; }

    DbSet<AuthCompaniesBankAccount> AuthCompaniesBankAccounts { get; set; }

    DbSet<AuthCompany> AuthCompanies { get; set; }

    DbSet<AuthCompanyContactPerson> AuthCompanyContactPeople { get; set; }

    DbSet<AuthCompanyLocation> AuthCompanyLocations { get; set; }

    DbSet<AuthCompanyPaper> AuthCompanyPapers { get; set; }

    DbSet<AuthCompanyVatType> AuthCompanyVatTypes { get; set; }

    DbSet<AuthConsumable> AuthConsumables { get; set; }

    DbSet<AuthCurrency> AuthCurrencies { get; set; }

    DbSet<AuthDepartment> AuthDepartments { get; set; }

    DbSet<AuthDynamicReport> AuthDynamicReports { get; set; }

    DbSet<AuthDynamicReportType> AuthDynamicReportTypes { get; set; }

    DbSet<AuthDynamicReportTypeTranslation> AuthDynamicReportTypeTranslations { get; set; }

    DbSet<AuthFcmServiceAccountCredential> AuthFcmServiceAccountCredentials { get; set; }

    DbSet<AuthGender> AuthGenders { get; set; }

    DbSet<AuthGroup> AuthGroups { get; set; }

    DbSet<AuthInventory> AuthInventories { get; set; }

    DbSet<AuthInventoryAdministrator> AuthInventoryAdministrators { get; set; }

    DbSet<AuthInventoryType> AuthInventoryTypes { get; set; }

    DbSet<AuthLand> AuthLands { get; set; }

    DbSet<AuthLandOwner> AuthLandOwners { get; set; }

    DbSet<AuthLandUseCategory> AuthLandUseCategories { get; set; }

    DbSet<AuthLanguage> AuthLanguages { get; set; }

    DbSet<AuthLoginAttempt> AuthLoginAttempts { get; set; }

    DbSet<AuthMigrationDevice> AuthMigrationDevices { get; set; }

    DbSet<AuthMigrationNonce> AuthMigrationNonces { get; set; }

    DbSet<AuthModule> AuthModules { get; set; }

    DbSet<AuthModuleTranslation> AuthModuleTranslations { get; set; }

    DbSet<AuthModuleUrlTag> AuthModuleUrlTags { get; set; }

    DbSet<AuthNetopiaPayment> AuthNetopiaPayments { get; set; }

    DbSet<AuthNetopiaPaymentLog> AuthNetopiaPaymentLogs { get; set; }

    DbSet<AuthNetopiaPaymentPayer> AuthNetopiaPaymentPayers { get; set; }

    DbSet<AuthPaper> AuthPapers { get; set; }

    DbSet<AuthPaperType> AuthPaperTypes { get; set; }

    DbSet<AuthPasswordSetupToken> AuthPasswordSetupTokens { get; set; }

    DbSet<AuthPermission> AuthPermissions { get; set; }

    DbSet<AuthPerson> AuthPersons { get; set; }

    DbSet<AuthPersonAddress> AuthPersonAddresses { get; set; }

    DbSet<AuthPersonPaper> AuthPersonPapers { get; set; }

    DbSet<AuthPosition> AuthPositions { get; set; }

    DbSet<AuthProvisioningKey> AuthProvisioningKeys { get; set; }

    DbSet<AuthRazorEmailTemplate> AuthRazorEmailTemplates { get; set; }

    DbSet<AuthRefreshToken> AuthRefreshTokens { get; set; }

    DbSet<AuthReportReport> AuthReportReports { get; set; }

    DbSet<AuthReportReportConnectionString> AuthReportReportConnectionStrings { get; set; }

    DbSet<AuthReportReportModule> AuthReportReportModules { get; set; }

    DbSet<AuthReportReportPermission> AuthReportReportPermissions { get; set; }

    DbSet<AuthReportReportPermissionsNomenclature> AuthReportReportPermissionsNomenclatures { get; set; }

    DbSet<AuthReportReportType> AuthReportReportTypes { get; set; }

    DbSet<AuthReportReportUser> AuthReportReportUsers { get; set; }

    DbSet<AuthRole> AuthRoles { get; set; }

    DbSet<AuthRolePermission> AuthRolePermissions { get; set; }

    DbSet<AuthAuditLog> AuthAuditLogs { get; set; }

    DbSet<AuthSecurityEvent> AuthSecurityEvents { get; set; }

    DbSet<AuthStoredJwt> AuthStoredJwts { get; set; }

    /// <summary>
    /// Entities loaded through these sets are tracked by default. Changing a property and then
    /// calling SaveChanges on Instance updates that row. AsNoTracking skips the tracking for
    /// read-only queries.
    /// </summary>
    DbSet<AuthUnit> AuthUnits { get; set; }

    DbSet<AuthUnitBudgetSource> AuthUnitBudgetSources { get; set; }

    DbSet<AuthUnitConfiguration> AuthUnitConfigurations { get; set; }

    DbSet<AuthUnitDetail> AuthUnitDetails { get; set; }

    DbSet<AuthUnitExtraOption> AuthUnitExtraOptions { get; set; }

    DbSet<AuthUnitLocality> AuthUnitLocalities { get; set; }

    DbSet<AuthUnitLocalityZone> AuthUnitLocalityZones { get; set; }

    DbSet<AuthUnitLogo> AuthUnitLogos { get; set; }

    /// <summary>
    /// Queries on a set are deferred. A LINQ expression built on AuthUsers reaches the database
    /// only when it is enumerated or awaited, for example through ToListAsync or
    /// FirstOrDefaultAsync.
    /// </summary>
    DbSet<AuthUser> AuthUsers { get; set; }

    DbSet<AuthUserAddress> AuthUserAddresses { get; set; }

    DbSet<AuthUserDepartment> AuthUserDepartments { get; set; }

    DbSet<AuthUserGroup> AuthUserGroups { get; set; }

    DbSet<AuthUserModule> AuthUserModules { get; set; }

    DbSet<AuthUserPosition> AuthUserPositions { get; set; }

    DbSet<AuthUserRole> AuthUserRoles { get; set; }

    /// <summary>
    /// The Common sets live in the same context as the Auth sets. One SaveChanges call on Instance
    /// therefore writes pending changes to both together, inside a single transaction by default.
    /// </summary>
    DbSet<CommonCapitoleFolosite> CommonCapitoleFolosites { get; set; }

    DbSet<CommonCompanyType> CommonCompanyTypes { get; set; }

    DbSet<CommonNomenclatorBugete> CommonNomenclatorBugetes { get; set; }

    DbSet<CommonNomenclatorCapitole> CommonNomenclatorCapitoles { get; set; }

    DbSet<CommonNomenclatorCapitoleDetaliiSurse> CommonNomenclatorCapitoleDetaliiSurses { get; set; }

    DbSet<CommonNomenclatorCapitoleSurse> CommonNomenclatorCapitoleSurses { get; set; }

    DbSet<CommonNomenclatorCpv> CommonNomenclatorCpvs { get; set; }

    DbSet<CommonNomenclatorCpvSuplimentar> CommonNomenclatorCpvSuplimentars { get; set; }

    DbSet<CommonNomenclatorDetalieriCheltuieli> CommonNomenclatorDetalieriCheltuielis { get; set; }

    DbSet<CommonNomenclatorPlanConturiIp> CommonNomenclatorPlanConturiIps { get; set; }

    DbSet<CommonNomenclatorSectoareBugetare> CommonNomenclatorSectoareBugetares { get; set; }

    DbSet<CommonNomenclatorSurseFinantare> CommonNomenclatorSurseFinantares { get; set; }

    DbSet<CommonSabloaneBuget> CommonSabloaneBugets { get; set; }

    DbSet<CommonSabloaneBugetFormule> CommonSabloaneBugetFormules { get; set; }

    DbSet<CommonSabloaneBugetRanduri> CommonSabloaneBugetRanduris { get; set; }

    DbSet<CommonTipuriNoteContabile> CommonTipuriNoteContabiles { get; set; }

    DbSet<CommonVatType> CommonVatTypes { get; set; }

    DbSet<CommonVatexCode> CommonVatexCodes { get; set; }

    DbSet<FkAuthCompany> FkAuthCompanies { get; set; }

    DbSet<FkAuthModule> FkAuthModules { get; set; }

    DbSet<FkAuthPerson> FkAuthPersons { get; set; }

    DbSet<FkAuthUnit> FkAuthUnits { get; set; }

    /// <summary>
    /// A DbSet is used the same way whether its entity maps to a table or, when configured as
    /// keyless, to a view or query. Keyless entities are never tracked, so they cannot be saved
    /// back.
    /// </summary>
    DbSet<ModulesView> ModulesViews { get; set; }

    /// <summary>
    /// The four OpenIddict sets use the library's default entity types, whose keys are strings.
    /// OpenIddict's Entity Framework Core stores read and write these same tables when this context
    /// is registered with them.
    /// </summary>
    DbSet<OpenIddictEntityFrameworkCoreApplication> OpenIddictApplications { get; set; }

    DbSet<OpenIddictEntityFrameworkCoreAuthorization> OpenIddictAuthorizations { get; set; }

    DbSet<OpenIddictEntityFrameworkCoreScope> OpenIddictScopes { get; set; }

    DbSet<OpenIddictEntityFrameworkCoreToken> OpenIddictTokens { get; set; }

    /// <summary>
    /// Adding a set here means every implementing context must declare a matching property, or it
    /// fails to compile.
    /// </summary>
    DbSet<UnitsView> UnitsViews { get; set; }
}
