/*
 * Builds the Entity Framework Core model for the authentication database on PostgreSQL by reusing
 * the model configuration of PELVAVIOAuthenticatorMSSQLContext and then adjusting it for
 * PostgreSQL. OnModelCreating first runs the shared ConfigureModel, then renames a set of tables,
 * and then rewrites every property configured as "datetime" to a PostgreSQL timestamp type. The
 * order matters, because each later step changes mappings the earlier one already set. Code that
 * works with the IAuthApplicationDbContext interface reaches the DbContext itself through
 * Instance.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.Extensions.Configuration;
using System.ComponentModel.DataAnnotations.Schema;


namespace TalviLix.Models.ContextGeneral
{
    public partial class PELVAVIOAuthenticatorPGSQLContext : DbContext, IAuthApplicationDbContext
    {
        public IConfiguration _configuration;

        /// <summary>
        /// Passes no options to the DbContext base, so EF Core has to get a database provider from
        /// OnConfiguring before this instance can run queries or save changes.
        /// </summary>
        public PELVAVIOAuthenticatorPGSQLContext()
        {
        }

        /// <summary>
        /// Takes options typed to this context, so a container registration for
        /// PELVAVIOAuthenticatorPGSQLContext supplies the provider and connection settings built
        /// for it and not for another context.
        /// </summary>
        public PELVAVIOAuthenticatorPGSQLContext(DbContextOptions<PELVAVIOAuthenticatorPGSQLContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// Each DbSet is initialised to null! only to satisfy nullable checks; the DbContext base
        /// constructor assigns a real set to every public DbSet property with a setter. Declaring
        /// an entity type here also puts it in the model that OnModelCreating then changes. The
        /// properties are virtual, so they can be overridden in subclasses or test doubles.
        /// </summary>
        public virtual DbSet<AuthAddress> AuthAddresses { get; set; } = null!;
        public virtual DbSet<AuthAdministrativeCounty> AuthAdministrativeCounties { get; set; } = null!;
        public virtual DbSet<AuthApiCredential> AuthApiCredentials { get; set; } = null!;
        public virtual DbSet<AuthApiKey> AuthApiKeys { get; set; } = null!;
        public virtual DbSet<AuthApiType> AuthApiTypes { get; set; } = null!;
        public virtual DbSet<AuthBank> AuthBanks { get; set; } = null!;
        public virtual DbSet<AuthBankAccount> AuthBankAccounts { get; set; } = null!;
        public virtual DbSet<AuthBaseModule> AuthBaseModules { get; set; } = null!;
        public virtual DbSet<AuthBaseModulesTranslation> AuthBaseModulesTranslations { get; set; } = null!;
        public virtual DbSet<AuthChangePasswordPendingRequest> AuthChangePasswordPendingRequests { get; set; } = null!;
        public virtual DbSet<AuthClient> AuthClients { get; set; } = null!;
        public virtual DbSet<AuthClientsOld> AuthClientsOlds { get; set; } = null!;
        public virtual DbSet<AuthCommunBuilding> AuthCommunBuildings { get; set; } = null!;
        public virtual DbSet<AuthCommunDegreeRelationship> AuthCommunDegreeRelationships { get; set; } = null!;
        public virtual DbSet<AuthCompaniesBankAccount> AuthCompaniesBankAccounts { get; set; } = null!;
        public virtual DbSet<AuthCompany> AuthCompanies { get; set; } = null!;
        public virtual DbSet<AuthCompanyContactPerson> AuthCompanyContactPeople { get; set; } = null!;
        public virtual DbSet<AuthCompanyLocation> AuthCompanyLocations { get; set; } = null!;
        public virtual DbSet<AuthCompanyPaper> AuthCompanyPapers { get; set; } = null!;
        public virtual DbSet<AuthCompanyVatType> AuthCompanyVatTypes { get; set; } = null!;
        public virtual DbSet<AuthConsumable> AuthConsumables { get; set; } = null!;
        public virtual DbSet<AuthCurrency> AuthCurrencies { get; set; } = null!;
        public virtual DbSet<AuthDepartment> AuthDepartments { get; set; } = null!;
        public virtual DbSet<AuthDynamicReport> AuthDynamicReports { get; set; } = null!;
        public virtual DbSet<AuthDynamicReportType> AuthDynamicReportTypes { get; set; } = null!;
        public virtual DbSet<AuthDynamicReportTypeTranslation> AuthDynamicReportTypeTranslations { get; set; } = null!;
        public virtual DbSet<AuthFcmServiceAccountCredential> AuthFcmServiceAccountCredentials { get; set; } = null!;
        public virtual DbSet<AuthGender> AuthGenders { get; set; } = null!;
        public virtual DbSet<AuthGroup> AuthGroups { get; set; } = null!;
        public virtual DbSet<AuthInventory> AuthInventories { get; set; } = null!;
        public virtual DbSet<AuthInventoryAdministrator> AuthInventoryAdministrators { get; set; } = null!;
        public virtual DbSet<AuthInventoryType> AuthInventoryTypes { get; set; } = null!;
        public virtual DbSet<AuthLand> AuthLands { get; set; } = null!;
        public virtual DbSet<AuthLandOwner> AuthLandOwners { get; set; } = null!;
        public virtual DbSet<AuthLandUseCategory> AuthLandUseCategories { get; set; } = null!;
        public virtual DbSet<AuthLanguage> AuthLanguages { get; set; } = null!;
        public virtual DbSet<AuthLoginAttempt> AuthLoginAttempts { get; set; } = null!;
        public virtual DbSet<AuthMigrationDevice> AuthMigrationDevices { get; set; } = null!;
        public virtual DbSet<AuthMigrationNonce> AuthMigrationNonces { get; set; } = null!;
        public virtual DbSet<AuthModule> AuthModules { get; set; } = null!;
        public virtual DbSet<AuthModuleTranslation> AuthModuleTranslations { get; set; } = null!;
        public virtual DbSet<AuthModuleUrlTag> AuthModuleUrlTags { get; set; } = null!;
        public virtual DbSet<AuthNetopiaPayment> AuthNetopiaPayments { get; set; } = null!;
        public virtual DbSet<AuthNetopiaPaymentLog> AuthNetopiaPaymentLogs { get; set; } = null!;
        public virtual DbSet<AuthNetopiaPaymentPayer> AuthNetopiaPaymentPayers { get; set; } = null!;
        public virtual DbSet<AuthPaper> AuthPapers { get; set; } = null!;
        public virtual DbSet<AuthPaperType> AuthPaperTypes { get; set; } = null!;
        public virtual DbSet<AuthPasswordSetupToken> AuthPasswordSetupTokens { get; set; } = null!;
        public virtual DbSet<AuthPermission> AuthPermissions { get; set; } = null!;
        public virtual DbSet<AuthPerson> AuthPersons { get; set; } = null!;
        public virtual DbSet<AuthPersonAddress> AuthPersonAddresses { get; set; } = null!;
        public virtual DbSet<AuthPersonPaper> AuthPersonPapers { get; set; } = null!;
        public virtual DbSet<AuthPosition> AuthPositions { get; set; } = null!;
        public virtual DbSet<AuthProvisioningKey> AuthProvisioningKeys { get; set; } = null!;
        public virtual DbSet<AuthRazorEmailTemplate> AuthRazorEmailTemplates { get; set; } = null!;
        public virtual DbSet<AuthRefreshToken> AuthRefreshTokens { get; set; } = null!;
        public virtual DbSet<AuthReportReport> AuthReportReports { get; set; } = null!;
        public virtual DbSet<AuthReportReportConnectionString> AuthReportReportConnectionStrings { get; set; } = null!;
        public virtual DbSet<AuthReportReportModule> AuthReportReportModules { get; set; } = null!;
        public virtual DbSet<AuthReportReportPermission> AuthReportReportPermissions { get; set; } = null!;
        public virtual DbSet<AuthReportReportPermissionsNomenclature> AuthReportReportPermissionsNomenclatures { get; set; } = null!;
        public virtual DbSet<AuthReportReportType> AuthReportReportTypes { get; set; } = null!;
        public virtual DbSet<AuthReportReportUser> AuthReportReportUsers { get; set; } = null!;
        public virtual DbSet<AuthRole> AuthRoles { get; set; } = null!;
        public virtual DbSet<AuthRolePermission> AuthRolePermissions { get; set; } = null!;
        public virtual DbSet<AuthAuditLog> AuthAuditLogs { get; set; } = null!;
        public virtual DbSet<AuthSecurityEvent> AuthSecurityEvents { get; set; } = null!;
        public virtual DbSet<AuthStoredJwt> AuthStoredJwts { get; set; } = null!;
        public virtual DbSet<AuthUnit> AuthUnits { get; set; } = null!;
        public virtual DbSet<AuthUnitBudgetSource> AuthUnitBudgetSources { get; set; } = null!;
        public virtual DbSet<AuthUnitConfiguration> AuthUnitConfigurations { get; set; } = null!;
        public virtual DbSet<AuthUnitDetail> AuthUnitDetails { get; set; } = null!;
        public virtual DbSet<AuthUnitExtraOption> AuthUnitExtraOptions { get; set; } = null!;
        public virtual DbSet<AuthUnitLocality> AuthUnitLocalities { get; set; } = null!;
        public virtual DbSet<AuthUnitLocalityZone> AuthUnitLocalityZones { get; set; } = null!;
        public virtual DbSet<AuthUnitLogo> AuthUnitLogos { get; set; } = null!;
        public virtual DbSet<AuthUser> AuthUsers { get; set; } = null!;
        public virtual DbSet<AuthUserAddress> AuthUserAddresses { get; set; } = null!;
        public virtual DbSet<AuthUserDepartment> AuthUserDepartments { get; set; } = null!;
        public virtual DbSet<AuthUserGroup> AuthUserGroups { get; set; } = null!;
        public virtual DbSet<AuthUserModule> AuthUserModules { get; set; } = null!;
        public virtual DbSet<AuthUserPosition> AuthUserPositions { get; set; } = null!;
        public virtual DbSet<AuthUserRole> AuthUserRoles { get; set; } = null!;
        public virtual DbSet<CommonCapitoleFolosite> CommonCapitoleFolosites { get; set; } = null!;
        public virtual DbSet<CommonCompanyType> CommonCompanyTypes { get; set; } = null!;
        public virtual DbSet<CommonNomenclatorBugete> CommonNomenclatorBugetes { get; set; } = null!;
        public virtual DbSet<CommonNomenclatorCapitole> CommonNomenclatorCapitoles { get; set; } = null!;
        public virtual DbSet<CommonNomenclatorCapitoleDetaliiSurse> CommonNomenclatorCapitoleDetaliiSurses { get; set; } = null!;
        public virtual DbSet<CommonNomenclatorCapitoleSurse> CommonNomenclatorCapitoleSurses { get; set; } = null!;
        public virtual DbSet<CommonNomenclatorCpv> CommonNomenclatorCpvs { get; set; } = null!;
        public virtual DbSet<CommonNomenclatorCpvSuplimentar> CommonNomenclatorCpvSuplimentars { get; set; } = null!;
        public virtual DbSet<CommonNomenclatorDetalieriCheltuieli> CommonNomenclatorDetalieriCheltuielis { get; set; } = null!;
        public virtual DbSet<CommonNomenclatorPlanConturiIp> CommonNomenclatorPlanConturiIps { get; set; } = null!;
        public virtual DbSet<CommonNomenclatorSectoareBugetare> CommonNomenclatorSectoareBugetares { get; set; } = null!;
        public virtual DbSet<CommonNomenclatorSurseFinantare> CommonNomenclatorSurseFinantares { get; set; } = null!;
        public virtual DbSet<CommonSabloaneBuget> CommonSabloaneBugets { get; set; } = null!;
        public virtual DbSet<CommonSabloaneBugetFormule> CommonSabloaneBugetFormules { get; set; } = null!;
        public virtual DbSet<CommonSabloaneBugetRanduri> CommonSabloaneBugetRanduris { get; set; } = null!;
        public virtual DbSet<CommonTipuriNoteContabile> CommonTipuriNoteContabiles { get; set; } = null!;
        public virtual DbSet<CommonVatType> CommonVatTypes { get; set; } = null!;
        public virtual DbSet<CommonVatexCode> CommonVatexCodes { get; set; } = null!;
        /// <summary>
        /// Databasechangelog and Databasechangeloglock are mapped below to lowercase table names,
        /// so their rows are read from those tables verbatim.
        /// </summary>
        public virtual DbSet<Databasechangelog> Databasechangelogs { get; set; } = null!;
        public virtual DbSet<Databasechangeloglock> Databasechangeloglocks { get; set; } = null!;
        /// <summary>
        /// The four Fk entity sets get snake_case table names in OnModelCreating below, replacing
        /// whatever names the shared configuration gave them.
        /// </summary>
        public virtual DbSet<FkAuthCompany> FkAuthCompanies { get; set; } = null!;
        public virtual DbSet<FkAuthModule> FkAuthModules { get; set; } = null!;
        public virtual DbSet<FkAuthPerson> FkAuthPersons { get; set; } = null!;
        public virtual DbSet<FkAuthUnit> FkAuthUnits { get; set; } = null!;
        public virtual DbSet<ModulesView> ModulesViews { get; set; } = null!;

        /// <summary>
        /// The OpenIddict entity types are given by their full names, which puts the library's
        /// default application, authorization, scope and token entities into this model next to the
        /// auth tables. Like every other entity type, they also go through the datetime rewrite at
        /// the end of OnModelCreating.
        /// </summary>
        public virtual DbSet<OpenIddict.EntityFrameworkCore.Models.OpenIddictEntityFrameworkCoreApplication> OpenIddictApplications { get; set; } = null!;
        public virtual DbSet<OpenIddict.EntityFrameworkCore.Models.OpenIddictEntityFrameworkCoreAuthorization> OpenIddictAuthorizations { get; set; } = null!;
        public virtual DbSet<OpenIddict.EntityFrameworkCore.Models.OpenIddictEntityFrameworkCoreScope> OpenIddictScopes { get; set; } = null!;
        public virtual DbSet<OpenIddict.EntityFrameworkCore.Models.OpenIddictEntityFrameworkCoreToken> OpenIddictTokens { get; set; } = null!;

        public virtual DbSet<UnitsView> UnitsViews { get; set; } = null!;

        /// <summary>
        /// Returns the context itself as a DbContext, so code that holds only the
        /// IAuthApplicationDbContext interface can still use DbContext members such as SaveChanges
        /// or Database on the same instance and its tracked changes.
        /// </summary>
        public DbContext Instance => this;

        /// <summary>
        /// There is no call to base.OnModelCreating here; all the configuration comes from the
        /// shared ConfigureModel and from the PostgreSQL-specific steps below it.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Has to run first. Each ToTable call below replaces the table name for that entity,
            // and the last call wins. If this line moved after the renames, the shared
            // configuration would overwrite them, and the datetime loop would miss column types
            // set here.
            PELVAVIOAuthenticatorMSSQLContext.ConfigureModel(modelBuilder);

            // Table names as the OpenIddictInit migration creates them on PostgreSQL
            modelBuilder.Entity<AuthBaseModule>().ToTable("auth.baseModules");
            // The one-argument ToTable sets only the table name and does not split it at the dot.
            // So "auth.baseModules" is a single table name containing a dot, in the default
            // schema, not the baseModules table in an auth schema. Letter case is kept exactly as
            // written.
            modelBuilder.Entity<AuthBaseModulesTranslation>().ToTable("auth.baseModulesTranslations");
            // The uppercase "OLD" suffix is part of the name. A table that differs only in case
            // would not match.
            modelBuilder.Entity<AuthClientsOld>().ToTable("auth.clientsOLD");
            // The two dots stay in the one table name, as explained above; none of them marks a
            // schema.
            modelBuilder.Entity<AuthCommunDegreeRelationship>().ToTable("auth.commun.degreeRelationship");
            modelBuilder.Entity<AuthConsumable>().ToTable("auth.consumables");
            // The three dynamic report tables use snake_case, while most of the other auth tables
            // use camelCase. Each string has to match its existing table exactly.
            modelBuilder.Entity<AuthDynamicReport>().ToTable("auth.dynamic_report");
            modelBuilder.Entity<AuthDynamicReportType>().ToTable("auth.dynamic_report_type");
            modelBuilder.Entity<AuthDynamicReportTypeTranslation>().ToTable("auth.dynamic_report_type_translation");
            modelBuilder.Entity<AuthFcmServiceAccountCredential>().ToTable("auth.fcmServiceAccountCredentials");
            modelBuilder.Entity<AuthGroup>().ToTable("auth.groups");
            modelBuilder.Entity<AuthLoginAttempt>().ToTable("auth.loginAttempts");
            modelBuilder.Entity<AuthModuleUrlTag>().ToTable("auth.moduleUrlTags");
            // The three Netopia tables use PascalCase after the prefix, unlike the camelCase names
            // around them.
            modelBuilder.Entity<AuthNetopiaPayment>().ToTable("auth.NetopiaPayment");
            modelBuilder.Entity<AuthNetopiaPaymentLog>().ToTable("auth.NetopiaPaymentLog");
            modelBuilder.Entity<AuthNetopiaPaymentPayer>().ToTable("auth.NetopiaPaymentPayer");
            modelBuilder.Entity<AuthRazorEmailTemplate>().ToTable("auth.razor_email_templates");
            modelBuilder.Entity<AuthRefreshToken>().ToTable("auth.refreshTokens");
            // Both report permission tables keep the second dot and the uppercase R in "Report" as
            // part of the single table name.
            modelBuilder.Entity<AuthReportReportPermission>().ToTable("auth.report.ReportPermissions");
            modelBuilder.Entity<AuthReportReportPermissionsNomenclature>().ToTable("auth.report.ReportPermissionsNomenclature");
            modelBuilder.Entity<AuthStoredJwt>().ToTable("auth.storedJwts");
            modelBuilder.Entity<AuthUnitExtraOption>().ToTable("auth.unitExtraOptions");
            modelBuilder.Entity<AuthUserGroup>().ToTable("auth.userGroups");
            // The two change log tables have lowercase names with no prefix, unlike the auth
            // tables above.
            modelBuilder.Entity<Databasechangelog>().ToTable("databasechangelog");
            modelBuilder.Entity<Databasechangeloglock>().ToTable("databasechangeloglock");
            // The four Fk entities map to lowercase snake_case names with no dot, so they sit in
            // the default schema under those exact names.
            modelBuilder.Entity<FkAuthCompany>().ToTable("fk_auth_companies");
            modelBuilder.Entity<FkAuthModule>().ToTable("fk_auth_modules");
            modelBuilder.Entity<FkAuthPerson>().ToTable("fk_auth_persons");
            modelBuilder.Entity<FkAuthUnit>().ToTable("fk_auth_units");

            // PostgreSQL has no datetime type
            foreach (var property in modelBuilder.Model.GetEntityTypes().SelectMany(e => e.GetProperties())
                         .Where(p => p.GetColumnType() == "datetime"))
            {
                // Only properties whose configured column type is exactly the string "datetime"
                // are changed. The loop covers every entity type in the model, including the
                // OpenIddict ones. For example, a column set to "datetime" by ConfigureModel
                // becomes "timestamp without time zone". One set to "datetime2", "date" or
                // "DateTime" does not match and is left as it is, as is a property with no
                // explicit column type. Because this type has no time zone, it stores the date and
                // time without any offset.
                property.SetColumnType("timestamp without time zone");
            }
        }
    }
}
