/*
 * Maps a large set of entity types onto database tables for Entity Framework Core, including the
 * OpenIddict application, authorization, scope and token entities. Each DbSet property exposes one
 * entity type for LINQ queries and change tracking. When EF first builds the model it calls
 * OnModelCreating, which applies the shared ConfigureModel mappings and then the
 * OnModelCreatingPartial hook, so settings made in the hook can replace earlier ones.
 * ConfigureModel sets table names, key and foreign-key constraint names, column lengths, Unicode
 * handling and numeric precision, and wires the relationships, many of them through a UnitId
 * foreign key to AuthUnit. Entity types exposed here but not configured in ConfigureModel are
 * mapped by EF conventions and by any attributes on their classes.
 */
using System;
using Microsoft.EntityFrameworkCore;
using OpenIddict.EntityFrameworkCore.Models;
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.ContextGeneral;

public partial class PELVAVIOAuthenticatorMSSQLContext : DbContext, IAuthApplicationDbContext
{
    /// <summary>
    /// Passes no options to the base DbContext, so no database provider comes in through the
    /// constructor. EF Core needs a provider before the first query or save, so with this
    /// constructor one has to be set through an OnConfiguring override.
    /// </summary>
    public PELVAVIOAuthenticatorMSSQLContext()
    {
    }

    /// <summary>
    /// Used when the context is created with prebuilt options, for example by dependency injection.
    /// The typed DbContextOptions ties those options to this context class, so options built for
    /// another context type cannot be passed here by mistake.
    /// </summary>
    public PELVAVIOAuthenticatorMSSQLContext(DbContextOptions<PELVAVIOAuthenticatorMSSQLContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// The virtual DbSet properties can be overridden by a derived type or a mocking library, which
    /// lets tests swap in fake sets. EF finds and assigns every DbSet property when the context is
    /// constructed, so none of them needs to be set by hand.
    /// </summary>
    public virtual DbSet<AuthAddress> AuthAddresses { get; set; }

    public virtual DbSet<AuthAdministrativeCounty> AuthAdministrativeCounties { get; set; }

    public virtual DbSet<AuthApiCredential> AuthApiCredentials { get; set; }

    public virtual DbSet<AuthApiType> AuthApiTypes { get; set; }

    public virtual DbSet<AuthBank> AuthBanks { get; set; }

    public virtual DbSet<AuthBankAccount> AuthBankAccounts { get; set; }

    public virtual DbSet<AuthChangePasswordPendingRequest> AuthChangePasswordPendingRequests { get; set; }

    public virtual DbSet<AuthClientsOld> AuthClientsOlds { get; set; }

    public virtual DbSet<AuthCommunBuilding> AuthCommunBuildings { get; set; }

    public virtual DbSet<AuthCompaniesBankAccount> AuthCompaniesBankAccounts { get; set; }

    public virtual DbSet<AuthCompany> AuthCompanies { get; set; }

    public virtual DbSet<AuthCompanyContactPerson> AuthCompanyContactPeople { get; set; }

    public virtual DbSet<AuthCompanyLocation> AuthCompanyLocations { get; set; }

    public virtual DbSet<AuthCompanyPaper> AuthCompanyPapers { get; set; }

    public virtual DbSet<AuthCurrency> AuthCurrencies { get; set; }

    public virtual DbSet<AuthDepartment> AuthDepartments { get; set; }

    public virtual DbSet<AuthGender> AuthGenders { get; set; }

    public virtual DbSet<AuthInventory> AuthInventories { get; set; }

    public virtual DbSet<AuthInventoryAdministrator> AuthInventoryAdministrators { get; set; }

    public virtual DbSet<AuthInventoryType> AuthInventoryTypes { get; set; }

    public virtual DbSet<AuthLanguage> AuthLanguages { get; set; }

    public virtual DbSet<AuthModule> AuthModules { get; set; }

    public virtual DbSet<AuthModuleTranslation> AuthModuleTranslations { get; set; }

    public virtual DbSet<AuthPaper> AuthPapers { get; set; }

    public virtual DbSet<AuthPaperType> AuthPaperTypes { get; set; }

    public virtual DbSet<AuthPermission> AuthPermissions { get; set; }

    public virtual DbSet<AuthPerson> AuthPersons { get; set; }

    public virtual DbSet<AuthPersonAddress> AuthPersonAddresses { get; set; }

    public virtual DbSet<AuthPersonPaper> AuthPersonPapers { get; set; }

    public virtual DbSet<AuthPosition> AuthPositions { get; set; }

    public virtual DbSet<AuthReportReport> AuthReportReports { get; set; }

    public virtual DbSet<AuthReportReportConnectionString> AuthReportReportConnectionStrings { get; set; }

    public virtual DbSet<AuthReportReportModule> AuthReportReportModules { get; set; }

    public virtual DbSet<AuthReportReportPermission> AuthReportReportPermissions { get; set; }

    public virtual DbSet<AuthReportReportPermissionsNomenclature> AuthReportReportPermissionsNomenclatures { get; set; }

    public virtual DbSet<AuthReportReportType> AuthReportReportTypes { get; set; }

    public virtual DbSet<AuthReportReportUser> AuthReportReportUsers { get; set; }

    public virtual DbSet<AuthRole> AuthRoles { get; set; }

    public virtual DbSet<AuthRolePermission> AuthRolePermissions { get; set; }

    public virtual DbSet<AuthUnit> AuthUnits { get; set; }

    public virtual DbSet<AuthUnitConfiguration> AuthUnitConfigurations { get; set; }

    public virtual DbSet<AuthUser> AuthUsers { get; set; }

    public virtual DbSet<AuthUserAddress> AuthUserAddresses { get; set; }

    public virtual DbSet<AuthUserDepartment> AuthUserDepartments { get; set; }

    public virtual DbSet<AuthUserModule> AuthUserModules { get; set; }

    public virtual DbSet<AuthUserPosition> AuthUserPositions { get; set; }

    public virtual DbSet<AuthUserRole> AuthUserRoles { get; set; }

    /// <summary>
    /// Databasechangelog is declared keyless in ConfigureModel, so this set can be read but not
    /// tracked. Adding, updating or deleting rows through it makes SaveChanges throw.
    /// </summary>
    public virtual DbSet<Databasechangelog> Databasechangelogs { get; set; }

    public virtual DbSet<Databasechangeloglock> Databasechangeloglocks { get; set; }
    /// <summary>
    /// ConfigureModel does not configure this entity or several that follow it, such as
    /// AuthStoredJwt, AuthGroup and AuthUserGroup. EF therefore maps them by convention: the table
    /// takes the DbSet property name unless an attribute on the class says otherwise, and a
    /// property named Id or &lt;TypeName&gt;Id becomes the key.
    /// </summary>
    public virtual DbSet<AuthLoginAttempt> AuthLoginAttempts { get; set; }

    public virtual DbSet<AuthCommunDegreeRelationship> AuthCommunDegreeRelationships { get; set; }

    public virtual DbSet<AuthStoredJwt> AuthStoredJwts { get; set; }
    public virtual DbSet<AuthGroup> AuthGroups { get; set; }

    public virtual DbSet<AuthUserGroup> AuthUserGroups { get; set; }

    public virtual DbSet<AuthConsumable> AuthConsumables { get; set; }

    public virtual DbSet<AuthDynamicReport> AuthDynamicReports { get; set; }

    public virtual DbSet<AuthDynamicReportType> AuthDynamicReportTypes { get; set; }

    public virtual DbSet<AuthDynamicReportTypeTranslation> AuthDynamicReportTypeTranslations { get; set; }

    public virtual DbSet<AuthRazorEmailTemplate> AuthRazorEmailTemplates { get; set; }
    /// <summary>
    /// These sets have no virtual modifier, unlike most of the sets around them, so a derived class
    /// or a mocking library cannot override them. Like the other unconfigured entities, they are
    /// mapped only by convention and by attributes on their classes.
    /// </summary>
    public DbSet<AuthBaseModule> AuthBaseModules { get; set; }
    public DbSet<AuthBaseModulesTranslation> AuthBaseModulesTranslations { get; set; }
    public DbSet<AuthUnitExtraOption> AuthUnitExtraOptions { get; set; }
    public DbSet<FkAuthModule> FkAuthModules { get; set; }
    public DbSet<FkAuthUnit> FkAuthUnits { get; set; }
    public DbSet<ModulesView> ModulesViews { get; set; }
    public DbSet<UnitModuleViewInstanceView> UnitModuleViewInstanceViews { get; set; }
    public DbSet<UnitsView> UnitsViews { get; set; }
    /// <summary>
    /// ClientsView, FkAuthCompany and FkAuthPerson get no fluent mapping here, so their table and
    /// key come from conventions or attributes. A type that has neither a key by convention nor a
    /// keyless attribute makes model building fail at startup.
    /// </summary>
    public virtual DbSet<ClientsView> ClientsViews { get; set; }
    public virtual DbSet<FkAuthCompany> FkAuthCompanies { get; set; }
    public virtual DbSet<FkAuthPerson> FkAuthPersons { get; set; }

    /// <summary>
    /// From here on, the only entities ConfigureModel configures are the payment log and payer
    /// relationships and the OpenIddict entities. Every other set below keeps its conventional
    /// table name, which is the property name (for example AuthApiKeys).
    /// </summary>
    public virtual DbSet<AuthApiKey> AuthApiKeys { get; set; }

    public virtual DbSet<AuthAuditLog> AuthAuditLogs { get; set; }

    /// <summary>
    /// AuthClient is a separate entity from AuthClientsOld. ConfigureModel maps AuthClientsOld to
    /// the "auth.clients" table, so this set's table name comes from the property name or from an
    /// attribute on the class, not from that mapping.
    /// </summary>
    public virtual DbSet<AuthClient> AuthClients { get; set; }

    public virtual DbSet<AuthCompanyVatType> AuthCompanyVatTypes { get; set; }

    public virtual DbSet<AuthFcmServiceAccountCredential> AuthFcmServiceAccountCredentials { get; set; }

    public virtual DbSet<AuthLand> AuthLands { get; set; }

    public virtual DbSet<AuthLandOwner> AuthLandOwners { get; set; }

    public virtual DbSet<AuthLandUseCategory> AuthLandUseCategories { get; set; }

    public virtual DbSet<AuthMigrationDevice> AuthMigrationDevices { get; set; }

    public virtual DbSet<AuthMigrationNonce> AuthMigrationNonces { get; set; }

    public virtual DbSet<AuthModuleUrlTag> AuthModuleUrlTags { get; set; }

    public virtual DbSet<AuthNetopiaPayment> AuthNetopiaPayments { get; set; }

    public virtual DbSet<AuthNetopiaPaymentLog> AuthNetopiaPaymentLogs { get; set; }

    public virtual DbSet<AuthNetopiaPaymentPayer> AuthNetopiaPaymentPayers { get; set; }

    public virtual DbSet<AuthPasswordSetupToken> AuthPasswordSetupTokens { get; set; }

    public virtual DbSet<AuthProvisioningKey> AuthProvisioningKeys { get; set; }

    public virtual DbSet<AuthRefreshToken> AuthRefreshTokens { get; set; }

    public virtual DbSet<AuthSecurityEvent> AuthSecurityEvents { get; set; }

    public virtual DbSet<AuthUnitBudgetSource> AuthUnitBudgetSources { get; set; }

    public virtual DbSet<AuthUnitDetail> AuthUnitDetails { get; set; }

    public virtual DbSet<AuthUnitLocality> AuthUnitLocalities { get; set; }

    public virtual DbSet<AuthUnitLocalityZone> AuthUnitLocalityZones { get; set; }

    public virtual DbSet<AuthUnitLogo> AuthUnitLogos { get; set; }

    public virtual DbSet<CommonCapitoleFolosite> CommonCapitoleFolosites { get; set; }

    public virtual DbSet<CommonCompanyType> CommonCompanyTypes { get; set; }

    public virtual DbSet<CommonNomenclatorBugete> CommonNomenclatorBugetes { get; set; }

    public virtual DbSet<CommonNomenclatorCapitole> CommonNomenclatorCapitoles { get; set; }

    public virtual DbSet<CommonNomenclatorCapitoleDetaliiSurse> CommonNomenclatorCapitoleDetaliiSurses { get; set; }

    public virtual DbSet<CommonNomenclatorCapitoleSurse> CommonNomenclatorCapitoleSurses { get; set; }

    public virtual DbSet<CommonNomenclatorCpv> CommonNomenclatorCpvs { get; set; }

    public virtual DbSet<CommonNomenclatorCpvSuplimentar> CommonNomenclatorCpvSuplimentars { get; set; }

    public virtual DbSet<CommonNomenclatorDetalieriCheltuieli> CommonNomenclatorDetalieriCheltuielis { get; set; }

    public virtual DbSet<CommonNomenclatorPlanConturiIp> CommonNomenclatorPlanConturiIps { get; set; }

    public virtual DbSet<CommonNomenclatorSectoareBugetare> CommonNomenclatorSectoareBugetares { get; set; }

    public virtual DbSet<CommonNomenclatorSurseFinantare> CommonNomenclatorSurseFinantares { get; set; }

    public virtual DbSet<CommonSabloaneBuget> CommonSabloaneBugets { get; set; }

    public virtual DbSet<CommonSabloaneBugetFormule> CommonSabloaneBugetFormules { get; set; }

    public virtual DbSet<CommonSabloaneBugetRanduri> CommonSabloaneBugetRanduris { get; set; }

    public virtual DbSet<CommonTipuriNoteContabile> CommonTipuriNoteContabiles { get; set; }

    public virtual DbSet<CommonVatType> CommonVatTypes { get; set; }

    public virtual DbSet<CommonVatexCode> CommonVatexCodes { get; set; }

    /// <summary>
    /// These four sets expose the default OpenIddict entity types. Their keys, indexes and
    /// relationships are registered by the UseOpenIddict call at the end of ConfigureModel, so the
    /// sets are declared here only for direct querying.
    /// </summary>
    public virtual DbSet<OpenIddictEntityFrameworkCoreApplication> OpenIddictApplications { get; set; }

    public virtual DbSet<OpenIddictEntityFrameworkCoreAuthorization> OpenIddictAuthorizations { get; set; }

    public virtual DbSet<OpenIddictEntityFrameworkCoreScope> OpenIddictScopes { get; set; }

    public virtual DbSet<OpenIddictEntityFrameworkCoreToken> OpenIddictTokens { get; set; }

    /// <summary>
    /// EF calls this once per context type when it builds the model, then caches the model for
    /// later instances. Changes made here therefore take effect only after the application
    /// restarts, not for each new context.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The shared mappings run first. When a fluent call in the partial hook sets the same
        // facet again, such as a column name or a length, the later call replaces the earlier
        // value.
        ConfigureModel(modelBuilder);
        // This is the extension point for settings that only this context needs. It runs after
        // ConfigureModel so that anything it sets takes precedence.
        OnModelCreatingPartial(modelBuilder);
    }

    // The mapping both contexts share; the PostgreSQL context adds its own table names and column types.
    internal static void ConfigureModel(ModelBuilder modelBuilder)
    {
        // ToTable gets a single string here, so EF uses the whole text as the table name and does
        // not treat the dot as a schema separator. The table is named "auth.addresses" in the
        // default schema and is quoted that way in the generated SQL.
        modelBuilder.Entity<AuthAddress>(entity =>
        {
            // HasName sets the primary-key constraint name used when migrations or EnsureCreated
            // generate the schema. It has no effect on the SQL that queries produce.
            entity.HasKey(e => e.Id).HasName("auth.addresses_pkey");

            entity.ToTable("auth.addresses");

            // HasMaxLength(20) together with IsUnicode(false) makes the column a non-Unicode
            // string of 20 characters, which is varchar(20) on SQL Server. A value longer than 20
            // is rejected by the database when the changes are saved, not by EF.
            entity.Property(e => e.Apartment)
                .HasMaxLength(20)
                .IsUnicode(false);
            entity.Property(e => e.Block)
                .HasMaxLength(20)
                .IsUnicode(false);
            entity.Property(e => e.Country)
                .HasMaxLength(200)
                .IsUnicode(false);
            entity.Property(e => e.County)
                .HasMaxLength(200)
                .IsUnicode(false);
            entity.Property(e => e.Floor)
                .HasMaxLength(20)
                .IsUnicode(false);
            // numeric(10, 4) keeps 4 decimal places and 6 digits before the point. A latitude of
            // 45.74893 is therefore stored as 45.7489, and any value up to 999999.9999 in size
            // fits.
            entity.Property(e => e.Latitude).HasColumnType("numeric(10, 4)");
            entity.Property(e => e.Longitude).HasColumnType("numeric(10, 4)");
            entity.Property(e => e.Number)
                .HasMaxLength(20)
                .IsUnicode(false);
            entity.Property(e => e.PostalCode)
                .HasMaxLength(20)
                .IsUnicode(false);
            entity.Property(e => e.Sector)
                .HasMaxLength(20)
                .IsUnicode(false);
            entity.Property(e => e.Settlement)
                .HasMaxLength(200)
                .IsUnicode(false);
            // Stair is the only address string with no IsUnicode(false), so it keeps the
            // provider's Unicode default, which is nvarchar(10) on SQL Server. The other address
            // strings stay non-Unicode.
            entity.Property(e => e.Stair).HasMaxLength(10);
            entity.Property(e => e.Street)
                .HasMaxLength(200)
                .IsUnicode(false);
            entity.Property(e => e.Village)
                .HasMaxLength(200)
                .IsUnicode(false);

            // This relationship has no OnDelete call, so it takes the EF default: Cascade when
            // UnitId is a non-nullable property and ClientSetNull when it is nullable. Which of
            // the two applies depends on the property type of AuthAddress.UnitId.
            entity.HasOne(d => d.Unit).WithMany(p => p.AuthAddresses)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.addresses_UnitId_fkey");
        });

        modelBuilder.Entity<AuthAdministrativeCounty>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.administrativeCounties_pkey");

            entity.ToTable("auth.administrativeCounties");

            entity.Property(e => e.County)
                .HasMaxLength(200)
                .IsUnicode(false);
            entity.Property(e => e.Settlement)
                .HasMaxLength(200)
                .IsUnicode(false);

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthAdministrativeCounties)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.administrativeCounties_UnitId_fkey");
        });

        modelBuilder.Entity<AuthApiCredential>(entity =>
        {
            // Key constraint names follow several styles in this file, for example upper case with
            // dots here and lower case with _pkey elsewhere. Each name has to match the existing
            // database object if the schema is ever compared or regenerated.
            entity.HasKey(e => e.Id).HasName("PK_AUTH.APICREDENTIALS");

            entity.ToTable("auth.apiCredentials");

            // This declares a second, unique index over the same Id column that already holds the
            // primary key. The name string becomes the database index name.
            entity.HasIndex(e => e.Id, "UQ__auth.api__3214EC06C4CA63DC").IsUnique();

            // The database does not generate Id for this table, so every new AuthApiCredential
            // needs its Id set before it is saved. Two new entities with the same Id conflict in
            // the change tracker, and an Id already used in the table fails at the database.
            entity.Property(e => e.Id).ValueGeneratedNever();
            entity.Property(e => e.ClientId)
                .HasMaxLength(200)
                .IsUnicode(false);
            entity.Property(e => e.ClientPassword)
                .HasMaxLength(200)
                .IsUnicode(false);
            entity.Property(e => e.JsonSettings)
                .HasMaxLength(1000)
                .IsUnicode(false);
            // HasColumnName maps the Urlapi property to a column named URLApi. Queries and inserts
            // use that column name even though the property is spelled differently.
            entity.Property(e => e.Urlapi)
                .HasMaxLength(200)
                .IsUnicode(false)
                .HasColumnName("URLApi");

            // With ClientSetNull, deleting a tracked AuthApiType sets ApiTypeId to null on the
            // tracked credentials that point to it. The database constraint has no cascade, so the
            // delete fails if credentials that were not loaded still reference that type.
            entity.HasOne(d => d.ApiType).WithMany(p => p.AuthApiCredentials)
                .HasForeignKey(d => d.ApiTypeId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("fk_apicredentials_apitypes");
        });

        modelBuilder.Entity<AuthApiType>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("PK_AUTH.APITYPES");

            entity.ToTable("auth.apiTypes");

            entity.HasIndex(e => e.Id, "UQ__auth.api__3214EC0626E93D94").IsUnique();

            entity.Property(e => e.Id).ValueGeneratedNever();
            entity.Property(e => e.Name)
                .HasMaxLength(200)
                .IsUnicode(false);
        });

        modelBuilder.Entity<AuthBank>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.banks_pkey1");

            entity.ToTable("auth.banks");

            entity.Property(e => e.Name)
                .HasMaxLength(200)
                .IsUnicode(false);
            // SWIFTCode is mapped as a non-Unicode column of up to 100 characters. The property
            // keeps its C# name, Swiftcode, in code.
            entity.Property(e => e.Swiftcode)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("SWIFTCode");

            entity.HasOne(d => d.Address).WithMany(p => p.AuthBanks)
                .HasForeignKey(d => d.AddressId)
                .HasConstraintName("auth.banks_AddressId_fkey");
        });

        modelBuilder.Entity<AuthBankAccount>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.banks_pkey");

            entity.ToTable("auth.bankAccounts");

            // IBAN is stored as a non-Unicode column of up to 100 characters, under the upper-case
            // column name IBAN.
            entity.Property(e => e.Iban)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("IBAN");
            entity.Property(e => e.Name)
                .HasMaxLength(100)
                .IsUnicode(false);

            // AuthBankAccount has four optional-by-default relationships: to AuthBank,
            // AuthCompany, AuthCurrency and AuthUnit. Each one is exposed as a collection on the
            // principal, so loading an AuthBank with Include(b => b.AuthBankAccounts) brings in
            // its accounts.
            entity.HasOne(d => d.Bank).WithMany(p => p.AuthBankAccounts)
                .HasForeignKey(d => d.BankId)
                .HasConstraintName("auth.bankAccounts_BankId_fkey");

            entity.HasOne(d => d.Company).WithMany(p => p.AuthBankAccounts)
                .HasForeignKey(d => d.CompanyId)
                .HasConstraintName("auth.bankAccounts_CompanyId_fkey");

            entity.HasOne(d => d.Currency).WithMany(p => p.AuthBankAccounts)
                .HasForeignKey(d => d.CurrencyId)
                .HasConstraintName("auth.bankAccounts_CurrencyId_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthBankAccounts)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.banks_UnitId_fkey");
        });

        modelBuilder.Entity<AuthChangePasswordPendingRequest>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.changePasswordPendingRequests_pkey");

            entity.ToTable("auth.changePasswordPendingRequests");

            // Code is limited to 10 non-Unicode characters and Key to 50. A longer value is
            // rejected when changes are saved.
            entity.Property(e => e.Code)
                .HasMaxLength(10)
                .IsUnicode(false);
            entity.Property(e => e.Key)
                .HasMaxLength(50)
                .IsUnicode(false);
            // On SQL Server, datetime stores time to about 3 ms and accepts dates from the year
            // 1753 onward. A DateTime left at its default value (year 1) therefore cannot be saved
            // into this column.
            entity.Property(e => e.RequestDateTime).HasColumnType("datetime");

            // Deleting a tracked AuthUser sets UserId to null on the pending requests loaded in
            // the same context. If UserId is non-nullable, SaveChanges throws instead of deleting.
            entity.HasOne(d => d.User).WithMany(p => p.AuthChangePasswordPendingRequests)
                .HasForeignKey(d => d.UserId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_ChangePasswordPendingRequests_User");
        });

        // AuthClientsOld is mapped to the "auth.clients" table. CreationDate and ModifiedDate use
        // datetime, with the same range and precision limits as the column above.
        modelBuilder.Entity<AuthClientsOld>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.clients_pkey");

            entity.ToTable("auth.clients");

            entity.Property(e => e.CreationDate).HasColumnType("datetime");
            entity.Property(e => e.Description)
                .HasMaxLength(1500)
                .IsUnicode(false);
            entity.Property(e => e.ModifiedDate).HasColumnType("datetime");
            entity.Property(e => e.Name)
                .HasMaxLength(500)
                .IsUnicode(false);

            entity.HasOne(d => d.Company).WithMany(p => p.AuthClientsOlds)
                .HasForeignKey(d => d.CompanyId)
                .HasConstraintName("FK_Client_Company");

            entity.HasOne(d => d.Language).WithMany(p => p.AuthClientsOlds)
                .HasForeignKey(d => d.LanguageId)
                .HasConstraintName("FK_Client_Language");

            entity.HasOne(d => d.Person).WithMany(p => p.AuthClientsOlds)
                .HasForeignKey(d => d.PersonId)
                .HasConstraintName("FK_Client_Person");

            // This is the only relationship of AuthClientsOld with ClientSetNull. Its other three
            // relationships use the EF default, which depends on whether each foreign-key property
            // is nullable.
            entity.HasOne(d => d.Unit).WithMany(p => p.AuthClientsOlds)
                .HasForeignKey(d => d.UnitId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Client_Unit");
        });

        modelBuilder.Entity<AuthCommunBuilding>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth_commun_buildings_pkey");

            // The table name contains two dots and is used as one literal name,
            // "auth.commun.buildings", in the default schema. Its key constraint uses underscores
            // instead of dots.
            entity.ToTable("auth.commun.buildings");

            // numeric(10, 2) allows up to 99,999,999.99. Built-up and usable areas are therefore
            // rounded to hundredths when they are stored.
            entity.Property(e => e.BuiltUpArea).HasColumnType("numeric(10, 2)");
            // The CF property is stored in a column named CF, as non-Unicode text of up to 100
            // characters.
            entity.Property(e => e.Cf)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("CF");
            entity.Property(e => e.Description)
                .HasMaxLength(500)
                .IsUnicode(false);
            entity.Property(e => e.Name)
                .HasMaxLength(500)
                .IsUnicode(false);
            entity.Property(e => e.UsableArea).HasColumnType("numeric(10, 2)");

            // IdAddress is the foreign key and IdAddressNavigation is the navigation that EF fills
            // from it. Deleting a tracked address sets IdAddress to null on tracked buildings, and
            // the database blocks the delete if buildings that were not loaded still point to that
            // address.
            entity.HasOne(d => d.IdAddressNavigation).WithMany(p => p.AuthCommunBuildings)
                .HasForeignKey(d => d.IdAddress)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("commun_buildings_Address_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthCommunBuildings)
                .HasForeignKey(d => d.UnitId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("commun_buildings_UnitId_fkey");
        });

        modelBuilder.Entity<AuthCompaniesBankAccount>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.companiesBankAccounts_pkey");

            entity.ToTable("auth.companiesBankAccounts");

            // AuthCompaniesBankAccount links a bank account to a company and a unit. Its key is
            // its own Id, so no constraint declared here stops the same account–company pair from
            // appearing twice.
            entity.HasOne(d => d.BankAccount).WithMany(p => p.AuthCompaniesBankAccounts)
                .HasForeignKey(d => d.BankAccountId)
                .HasConstraintName("auth.companiesBankAccounts_BankAccountId_fkey");

            entity.HasOne(d => d.Company).WithMany(p => p.AuthCompaniesBankAccounts)
                .HasForeignKey(d => d.CompanyId)
                .HasConstraintName("auth.companiesBankAccounts_CompanyId_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthCompaniesBankAccounts)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.companiesBankAccounts_UnitId_fkey");
        });

        modelBuilder.Entity<AuthCompany>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.companies_pkey");

            entity.ToTable("auth.companies");

            // CIF and NIRC keep their upper-case column names and are limited to 20 non-Unicode
            // characters each.
            entity.Property(e => e.Cif)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("CIF");
            entity.Property(e => e.EmailAddress)
                .HasMaxLength(100)
                .IsUnicode(false);
            entity.Property(e => e.Name)
                .HasMaxLength(200)
                .IsUnicode(false);
            entity.Property(e => e.Nirc)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("NIRC");
            entity.Property(e => e.PhoneNumber)
                .HasMaxLength(20)
                .IsUnicode(false);
            // numeric(16, 2) holds up to 14 digits before the point. 12,345,678,901,234.567 does
            // not fit, while 12,345,678,901,234.56 does.
            entity.Property(e => e.SocialCapital).HasColumnType("numeric(16, 2)");
            entity.Property(e => e.Website)
                .HasMaxLength(1000)
                .IsUnicode(false);

            entity.HasOne(d => d.Bank).WithMany(p => p.AuthCompanies)
                .HasForeignKey(d => d.BankId)
                .HasConstraintName("auth.companies_BankId_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthCompanies)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.companies_UnitId_fkey");
        });

        modelBuilder.Entity<AuthCompanyContactPerson>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.CompanyContactPerson_pkey");

            entity.ToTable("auth.companyContactPerson");

            entity.HasOne(d => d.Company).WithMany(p => p.AuthCompanyContactPeople)
                .HasForeignKey(d => d.CompanyId)
                .HasConstraintName("auth.CompanyContactPerson_CompanyId_fkey");

            entity.HasOne(d => d.Person).WithMany(p => p.AuthCompanyContactPeople)
                .HasForeignKey(d => d.PersonId)
                .HasConstraintName("auth.CompanyContactPerson_PersonId_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthCompanyContactPeople)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.CompanyContactPerson_UnitId_fkey");
        });

        modelBuilder.Entity<AuthCompanyLocation>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.companyLocations_pkey");

            entity.ToTable("auth.companyLocations");

            // Unlike the 20-character CIF column on AuthCompany, this Cif column allows 200
            // characters. It also keeps the property name as its column name.
            entity.Property(e => e.Cif)
                .HasMaxLength(200)
                .IsUnicode(false);

            entity.HasOne(d => d.Address).WithMany(p => p.AuthCompanyLocations)
                .HasForeignKey(d => d.AddressId)
                .HasConstraintName("auth.Addresses_CompanyLocations_AddressId_fkey");

            entity.HasOne(d => d.Company).WithMany(p => p.AuthCompanyLocations)
                .HasForeignKey(d => d.CompanyId)
                .HasConstraintName("auth.Companies_CompanyLocations_CompanyId_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthCompanyLocations)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.Units_CompanyLocations_UnitId_fkey");
        });

        // Only the key and table name are configured here. Every other column of AuthCompanyPaper
        // is mapped by convention, with the property name and the provider's default type.
        modelBuilder.Entity<AuthCompanyPaper>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.company_papers_pkey");

            entity.ToTable("auth.company_papers");
        });

        // AuthCurrency's table is named in the singular, "auth.currency". Only Country and
        // NativeName have explicit limits, both 100 non-Unicode characters.
        modelBuilder.Entity<AuthCurrency>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.currency_pkey");

            entity.ToTable("auth.currency");

            entity.Property(e => e.Country)
                .HasMaxLength(100)
                .IsUnicode(false);
            entity.Property(e => e.NativeName)
                .HasMaxLength(100)
                .IsUnicode(false);
        });

        modelBuilder.Entity<AuthDepartment>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.departments_pkey");

            entity.ToTable("auth.departments");

            entity.Property(e => e.Code)
                .HasMaxLength(10)
                .IsUnicode(false);
            entity.Property(e => e.EmailAddress)
                .HasMaxLength(200)
                .IsUnicode(false);
            entity.Property(e => e.Name)
                .HasMaxLength(200)
                .IsUnicode(false);

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthDepartments)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.departments_UnitId_fkey");
        });

        modelBuilder.Entity<AuthGender>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.genders_pkey");

            entity.ToTable("auth.genders");

            entity.Property(e => e.Name)
                .HasMaxLength(200)
                .IsUnicode(false);
        });

        modelBuilder.Entity<AuthInventory>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.inventories_pkey");

            entity.ToTable("auth.inventories");

            entity.Property(e => e.CreatedDate).HasColumnType("datetime");
            entity.Property(e => e.Name)
                .HasMaxLength(200)
                .IsUnicode(false);

            // An inventory points to its type and its unit. Deleting either of them falls under
            // the EF default delete behavior, which depends on whether TypeId and UnitId are
            // nullable.
            entity.HasOne(d => d.Type).WithMany(p => p.AuthInventories)
                .HasForeignKey(d => d.TypeId)
                .HasConstraintName("auth.Inventories_InventoryTypes_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthInventories)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.units_inventories_fkey");
        });

        modelBuilder.Entity<AuthInventoryAdministrator>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.inventoryAdministrators_pkey");

            entity.ToTable("auth.inventoryAdministrators");

            entity.HasOne(d => d.Inventory).WithMany(p => p.AuthInventoryAdministrators)
                .HasForeignKey(d => d.InventoryId)
                .HasConstraintName("auth.InventoryAdministrators_InventoryId_fkey");

            entity.HasOne(d => d.Person).WithMany(p => p.AuthInventoryAdministrators)
                .HasForeignKey(d => d.PersonId)
                .HasConstraintName("auth.InventoryAdministrators_PersonId_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthInventoryAdministrators)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.units_inventoryAdministrators_fkey");
        });

        modelBuilder.Entity<AuthInventoryType>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.inventoryTypes_pkey");

            entity.ToTable("auth.inventoryTypes");

            entity.Property(e => e.Description)
                .HasMaxLength(500)
                .IsUnicode(false);
            entity.Property(e => e.Name)
                .HasMaxLength(200)
                .IsUnicode(false);

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthInventoryTypes)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.units_inventoryTypes_fkey");
        });

        modelBuilder.Entity<AuthLanguage>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.languages_pkey");

            entity.ToTable("auth.languages");

            // Code allows at most 5 characters, while ISOCode and ISOName allow 50 each. All of
            // these language columns are non-Unicode.
            entity.Property(e => e.Code)
                .HasMaxLength(5)
                .IsUnicode(false);
            entity.Property(e => e.FlagUrl)
                .HasMaxLength(500)
                .IsUnicode(false)
                .HasColumnName("FlagURL");
            entity.Property(e => e.Isocode)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("ISOCode");
            entity.Property(e => e.Isoname)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("ISOName");
            entity.Property(e => e.NativeName)
                .HasMaxLength(50)
                .IsUnicode(false);
        });

        modelBuilder.Entity<AuthModule>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.modules_pkey");

            entity.ToTable("auth.modules");

            // IsUnicode(false) with no HasMaxLength gives a non-Unicode column of unlimited
            // length, which is varchar(max) on SQL Server. The same applies to Description below
            // and to the person email and phone columns.
            entity.Property(e => e.Icon).IsUnicode(false);
            entity.Property(e => e.Name)
                .HasMaxLength(200)
                .IsUnicode(false);
            entity.Property(e => e.Url)
                .HasMaxLength(200)
                .IsUnicode(false)
                .HasColumnName("URL");

            // Modules belong to a unit. Translations, user assignments and report links point back
            // to a module through the ModuleId and IdModule foreign keys configured further down.
            entity.HasOne(d => d.Unit).WithMany(p => p.AuthModules)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.modules_UnitId_fkey");
        });

        modelBuilder.Entity<AuthModuleTranslation>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.moduleTranslations_pkey");

            entity.ToTable("auth.moduleTranslations");

            entity.Property(e => e.Description).IsUnicode(false);
            entity.Property(e => e.Title)
                .HasMaxLength(255)
                .IsUnicode(false);

            // A module translation joins a module with a language. Its key is its own Id, so no
            // constraint declared here stops two translations for the same module and language.
            entity.HasOne(d => d.Language).WithMany(p => p.AuthModuleTranslations)
                .HasForeignKey(d => d.LanguageId)
                .HasConstraintName("auth.moduleTranslations_language_fkey");

            entity.HasOne(d => d.Module).WithMany(p => p.AuthModuleTranslations)
                .HasForeignKey(d => d.ModuleId)
                .HasConstraintName("auth.moduleTranslations_module_fkey");
        });

        modelBuilder.Entity<AuthPaper>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.papers_pkey");

            entity.ToTable("auth.papers");

            // IssuedAt and ExpiresAt use datetime, so the limits of the change-password request
            // column apply here too.
            entity.Property(e => e.ExpiresAt).HasColumnType("datetime");
            entity.Property(e => e.IssuedAt).HasColumnType("datetime");
            entity.Property(e => e.IssuedBy)
                .HasMaxLength(100)
                .IsUnicode(false);
            entity.Property(e => e.Number)
                .HasMaxLength(20)
                .IsUnicode(false);
            entity.Property(e => e.Series)
                .HasMaxLength(20)
                .IsUnicode(false);

            entity.HasOne(d => d.Type).WithMany(p => p.AuthPapers)
                .HasForeignKey(d => d.TypeId)
                .HasConstraintName("auth.Papers_TypeId_fkey");
        });

        modelBuilder.Entity<AuthPaperType>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.paper_types_pkey");

            entity.ToTable("auth.paper_types");

            entity.Property(e => e.Name)
                .HasMaxLength(200)
                .IsUnicode(false);
        });

        modelBuilder.Entity<AuthPermission>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth_permissions_pkey");

            entity.ToTable("auth.permissions");

            entity.Property(e => e.Description)
                .HasMaxLength(500)
                .IsUnicode(false);
            entity.Property(e => e.Name)
                .HasMaxLength(50)
                .IsUnicode(false);
        });

        modelBuilder.Entity<AuthPerson>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.persons_pkey");

            entity.ToTable("auth.persons");

            // EmailAddress and PhoneNumber have no length limit, unlike FirstName, LastName and
            // PersonalIdentificationNumber, which are limited to 200 non-Unicode characters each.
            entity.Property(e => e.EmailAddress).IsUnicode(false);
            entity.Property(e => e.FirstName)
                .HasMaxLength(200)
                .IsUnicode(false);
            entity.Property(e => e.LastName)
                .HasMaxLength(200)
                .IsUnicode(false);
            entity.Property(e => e.PersonalIdentificationNumber)
                .HasMaxLength(200)
                .IsUnicode(false);
            entity.Property(e => e.PhoneNumber).IsUnicode(false);

            // A person optionally references a gender, a paper and a unit. The inverse collections
            // on those principals are all named AuthPeople.
            entity.HasOne(d => d.Gender).WithMany(p => p.AuthPeople)
                .HasForeignKey(d => d.GenderId)
                .HasConstraintName("auth.Persons_GenderId_fkey");

            entity.HasOne(d => d.Paper).WithMany(p => p.AuthPeople)
                .HasForeignKey(d => d.PaperId)
                .HasConstraintName("auth.Persons_PaperId_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthPeople)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.persons_UnitId_fkey");
        });

        modelBuilder.Entity<AuthPersonAddress>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.personAddresses_pkey");

            entity.ToTable("auth.personAddresses");

            entity.HasOne(d => d.Address).WithMany(p => p.AuthPersonAddresses)
                .HasForeignKey(d => d.AddressId)
                .HasConstraintName("auth.Addresses_personAddresses_AddressId_fkey");

            entity.HasOne(d => d.Person).WithMany(p => p.AuthPersonAddresses)
                .HasForeignKey(d => d.PersonId)
                .HasConstraintName("auth.persons_personAddresses_PersonId_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthPersonAddresses)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.Units_personAddresses_UnitId_fkey");
        });

        // AuthPersonPaper gets only its key and table name here. All its other columns are mapped
        // by convention.
        modelBuilder.Entity<AuthPersonPaper>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.person_papers_pkey");

            entity.ToTable("auth.person_papers");
        });

        modelBuilder.Entity<AuthPosition>(entity =>
        {
            // The key constraint name does not have to match the table name. Here the key is named
            // "auth.functions_pkey" while the table is "auth.positions".
            entity.HasKey(e => e.Id).HasName("auth.functions_pkey");

            entity.ToTable("auth.positions");

            entity.Property(e => e.Position)
                .HasMaxLength(200)
                .IsUnicode(false);

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthPositions)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.functions_UnitId_fkey");
        });

        modelBuilder.Entity<AuthReportReport>(entity =>
        {
            // Every relationship in the report group uses ClientSetNull. Deleting a report, report
            // type, module, user or unit that still has rows pointing to it in this group only
            // succeeds if those rows are loaded and their foreign keys can be set to null.
            entity.HasKey(e => e.Id).HasName("auth_report_Reports_pkey");

            entity.ToTable("auth.report.Reports");

            entity.Property(e => e.Name)
                .HasMaxLength(250)
                .IsUnicode(false);

            entity.HasOne(d => d.IdReportTypeNavigation).WithMany(p => p.AuthReportReports)
                .HasForeignKey(d => d.IdReportType)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("auth.report.Reports_IdReportType_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthReportReports)
                .HasForeignKey(d => d.UnitId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("auth.report.Reports_UnitId_fkey");
        });

        modelBuilder.Entity<AuthReportReportConnectionString>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth_report_ReportConnectionString_pkey");

            entity.ToTable("auth.report.ReportConnectionString");

            // ConnectionString is limited to 1000 non-Unicode characters, and the value is stored
            // as written.
            entity.Property(e => e.ConnectionString)
                .HasMaxLength(1000)
                .IsUnicode(false);

            // The foreign key is IdReport, and the constraint name comes from the string passed
            // here, whatever it says.
            entity.HasOne(d => d.IdReportNavigation).WithMany(p => p.AuthReportReportConnectionStrings)
                .HasForeignKey(d => d.IdReport)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("auth.report.ReportConnectionString_UnitId_fkey");
        });

        modelBuilder.Entity<AuthReportReportModule>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth_report_ReportModules_pkey");

            entity.ToTable("auth.report.ReportModules");

            entity.HasOne(d => d.IdModuleNavigation).WithMany(p => p.AuthReportReportModules)
                .HasForeignKey(d => d.IdModule)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("auth.report.ReportModules_IdModule_fkey");

            entity.HasOne(d => d.IdReportNavigation).WithMany(p => p.AuthReportReportModules)
                .HasForeignKey(d => d.IdReport)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("auth.report.ReportModules_IdReport_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthReportReportModules)
                .HasForeignKey(d => d.UnitId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("auth.report.ReportModules_UnitId_fkey");
        });

        modelBuilder.Entity<AuthReportReportType>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth_report_ReportType_pkey");

            entity.ToTable("auth.report.ReportType");

            entity.Property(e => e.Name)
                .HasMaxLength(250)
                .IsUnicode(false);

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthReportReportTypes)
                .HasForeignKey(d => d.UnitId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("auth.report.ReportType_UnitId_fkey");
        });

        modelBuilder.Entity<AuthReportReportUser>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth_report_ReportUsers_pkey");

            entity.ToTable("auth.report.ReportUsers");

            // A report user joins a report (IdReport) with a user (IdUser) inside a unit. The key
            // is the row's own Id, so a pair is not unique at the model level.
            entity.HasOne(d => d.IdReportNavigation).WithMany(p => p.AuthReportReportUsers)
                .HasForeignKey(d => d.IdReport)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("auth.report.ReportUsers_IdReport_fkey");

            entity.HasOne(d => d.IdUserNavigation).WithMany(p => p.AuthReportReportUsers)
                .HasForeignKey(d => d.IdUser)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("auth.report.ReportUsers_IdUser_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthReportReportUsers)
                .HasForeignKey(d => d.UnitId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("auth.report.ReportUsers_UnitId_fkey");
        });

        modelBuilder.Entity<AuthRole>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth_roles_pkey");

            entity.ToTable("auth.roles");

            entity.Property(e => e.Description)
                .HasMaxLength(500)
                .IsUnicode(false);
            entity.Property(e => e.Name)
                .HasMaxLength(50)
                .IsUnicode(false);
        });

        // AuthRolePermission links a role to a permission. It has its own Id key and no unique
        // index over (RoleId, PermissionId) is declared here.
        modelBuilder.Entity<AuthRolePermission>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth_role_permissions_pkey");

            entity.ToTable("auth.rolePermissions");

            entity.HasOne(d => d.Permission).WithMany(p => p.AuthRolePermissions)
                .HasForeignKey(d => d.PermissionId)
                .HasConstraintName("fk_auth_role_permissions_permissions");

            entity.HasOne(d => d.Role).WithMany(p => p.AuthRolePermissions)
                .HasForeignKey(d => d.RoleId)
                .HasConstraintName("fk_auth_role_permissions_roles");
        });

        // AuthUnit is the principal for the many UnitId relationships in this method. It holds the
        // collection navigations named in their WithMany calls, such as AuthUsers and AuthModules.
        modelBuilder.Entity<AuthUnit>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.units_pkey");

            entity.ToTable("auth.units");

            entity.Property(e => e.Uniqueidentifier)
                .HasMaxLength(200)
                .IsUnicode(false);

            entity.HasOne(d => d.Company).WithMany(p => p.AuthUnits)
                .HasForeignKey(d => d.CompanyId)
                .HasConstraintName("auth.units_CompanyId_fkey");

            entity.HasOne(d => d.Language).WithMany(p => p.AuthUnits)
                .HasForeignKey(d => d.LanguageId)
                .HasConstraintName("auth_units_LanguageId_fkey");
        });

        modelBuilder.Entity<AuthUnitConfiguration>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.unitConfigurations_pkey");

            entity.ToTable("auth.unitConfigurations");

            // The unique index on UnitId limits each unit to one configuration row. A second
            // configuration for the same UnitId fails at the database when it is inserted.
            entity.HasIndex(e => e.UnitId, "UQ__auth.uni__44F5ECB4EC7A9B2C").IsUnique();

            entity.Property(e => e.DevExtremeTheme)
                .HasMaxLength(100)
                .IsUnicode(false);
            entity.Property(e => e.OptiVoiceApiKey)
                .HasMaxLength(100)
                .IsUnicode(false);
            entity.Property(e => e.SendGridApiKey)
                .HasMaxLength(100)
                .IsUnicode(false);

            // In a one-to-one relationship EF cannot tell which side holds the foreign key, so
            // HasForeignKey names AuthUnitConfiguration as the dependent side. Deleting a tracked
            // unit sets UnitId to null on its loaded configuration.
            entity.HasOne(d => d.Unit).WithOne(p => p.AuthUnitConfiguration)
                .HasForeignKey<AuthUnitConfiguration>(d => d.UnitId)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("auth.UnitConfigurations_Unit_Fk");
        });

        modelBuilder.Entity<AuthUser>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.users_pkey");

            entity.ToTable("auth.users");

            entity.Property(e => e.EmailAddress)
                .HasMaxLength(200)
                .IsUnicode(false);
            // On insert, EF leaves this column out when the property holds its CLR default, and
            // the database default of false applies. Because both defaults are false, a new user
            // gets false unless the property is set to true.
            entity.Property(e => e.NotRequiredtoUse2Fa)
                .HasDefaultValue(false)
                .HasColumnName("NotRequiredtoUse2FA");
            entity.Property(e => e.Password)
                .HasMaxLength(200)
                .IsUnicode(false);
            // Reset2Facode and SecretKey2Fa are mapped to Reset2FACode and SecretKey2FA. The 2FA
            // secret column allows up to 1000 non-Unicode characters.
            entity.Property(e => e.Reset2Facode)
                .HasMaxLength(200)
                .IsUnicode(false)
                .HasColumnName("Reset2FACode");
            entity.Property(e => e.ResetPasswordCode)
                .HasMaxLength(200)
                .IsUnicode(false);
            // Salt has a length of 16 and no Unicode setting. The resulting column type depends on
            // the property's C# type: binary for a byte array, Unicode text for a string.
            entity.Property(e => e.Salt).HasMaxLength(16);
            entity.Property(e => e.SecretKey2Fa)
                .HasMaxLength(1000)
                .IsUnicode(false)
                .HasColumnName("SecretKey2FA");
            entity.Property(e => e.UserName)
                .HasMaxLength(200)
                .IsUnicode(false);

            // A user can reference a default department, a default position, a language, a person
            // and a unit. These default links are separate from the user–department and
            // user–position join tables configured below.
            entity.HasOne(d => d.DefaultDepartment).WithMany(p => p.AuthUsers)
                .HasForeignKey(d => d.DefaultDepartmentId)
                .HasConstraintName("auth.users_defaultDepartmentId_fkey");

            entity.HasOne(d => d.DefaultPosition).WithMany(p => p.AuthUsers)
                .HasForeignKey(d => d.DefaultPositionId)
                .HasConstraintName("auth.users_defaultPositionId_fkey");

            entity.HasOne(d => d.Language).WithMany(p => p.AuthUsers)
                .HasForeignKey(d => d.LanguageId)
                .HasConstraintName("auth_users_LanguageId_fkey");

            entity.HasOne(d => d.Person).WithMany(p => p.AuthUsers)
                .HasForeignKey(d => d.PersonId)
                .HasConstraintName("auth.users_PersonId_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthUsers)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.users_UnitId_fkey");
        });

        modelBuilder.Entity<AuthUserAddress>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.userAddresses_pkey");

            entity.ToTable("auth.userAddresses");

            entity.HasOne(d => d.Address).WithMany(p => p.AuthUserAddresses)
                .HasForeignKey(d => d.AddressId)
                .HasConstraintName("auth.addresses_userAddresses_AddressId_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthUserAddresses)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.units_userAddresses_UnitId_fkey");

            entity.HasOne(d => d.User).WithMany(p => p.AuthUserAddresses)
                .HasForeignKey(d => d.UserId)
                .HasConstraintName("auth.users_userAddresses_UserId_fkey");
        });

        // The join tables for user departments, modules and positions each carry a UnitId next to
        // their two linked keys. They have an Id key, so a repeated pair is not blocked by the
        // model.
        modelBuilder.Entity<AuthUserDepartment>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.userDepartments_pkey");

            entity.ToTable("auth.userDepartments");

            entity.HasOne(d => d.Department).WithMany(p => p.AuthUserDepartments)
                .HasForeignKey(d => d.DepartmentId)
                .HasConstraintName("auth.userDepartments_DepartmentId_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthUserDepartments)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.userDepartments_UnitId_fkey");

            entity.HasOne(d => d.User).WithMany(p => p.AuthUserDepartments)
                .HasForeignKey(d => d.UserId)
                .HasConstraintName("auth.userDepartments_UserId_fkey");
        });

        modelBuilder.Entity<AuthUserModule>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.userModules_pkey");

            entity.ToTable("auth.userModules");

            entity.HasOne(d => d.Module).WithMany(p => p.AuthUserModules)
                .HasForeignKey(d => d.ModuleId)
                .HasConstraintName("auth.userModules_ModuleId_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthUserModules)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.userModules_UnitId_fkey");

            entity.HasOne(d => d.User).WithMany(p => p.AuthUserModules)
                .HasForeignKey(d => d.UserId)
                .HasConstraintName("auth.userModules_UserId_fkey");
        });

        modelBuilder.Entity<AuthUserPosition>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("auth.userPositions_pkey");

            entity.ToTable("auth.userPositions");

            entity.HasOne(d => d.Position).WithMany(p => p.AuthUserPositions)
                .HasForeignKey(d => d.PositionId)
                .HasConstraintName("auth.positions_userPositions_PositionId_fkey");

            entity.HasOne(d => d.Unit).WithMany(p => p.AuthUserPositions)
                .HasForeignKey(d => d.UnitId)
                .HasConstraintName("auth.units_userPositions_UnitId_fkey");

            entity.HasOne(d => d.User).WithMany(p => p.AuthUserPositions)
                .HasForeignKey(d => d.UserId)
                .HasConstraintName("auth.users_userPositions_UserId_fkey");
        });

        // Only the link from a user role to AuthRole is configured here. Any other foreign key on
        // AuthUserRole is mapped by convention.
        modelBuilder.Entity<AuthUserRole>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("PK_AUTH.USERROLE");

            entity.ToTable("auth.userRole");

            entity.HasOne(d => d.Role).WithMany(p => p.AuthUserRoles)
                .HasForeignKey(d => d.RoleId)
                .HasConstraintName("fk_auth_user_role_roles");
        });

        // HasNoKey makes this a keyless entity. EF never tracks its rows and cannot insert, update
        // or delete them, so the table can only be read through queries.
        modelBuilder.Entity<Databasechangelog>(entity =>
        {
            entity.HasNoKey().ToTable("DATABASECHANGELOG");

            entity.Property(e => e.Author)
                .HasMaxLength(255)
                .HasColumnName("AUTHOR");
            entity.Property(e => e.Comments)
                .HasMaxLength(255)
                .HasColumnName("COMMENTS");
            entity.Property(e => e.Contexts)
                .HasMaxLength(255)
                .HasColumnName("CONTEXTS");
            // HasPrecision(3) keeps fractional seconds to milliseconds. A time ending in .1234567
            // is stored as .123.
            entity.Property(e => e.Dateexecuted)
                .HasPrecision(3)
                .HasColumnName("DATEEXECUTED");
            entity.Property(e => e.DeploymentId)
                .HasMaxLength(10)
                .HasColumnName("DEPLOYMENT_ID");
            entity.Property(e => e.Description)
                .HasMaxLength(255)
                .HasColumnName("DESCRIPTION");
            entity.Property(e => e.Exectype)
                .HasMaxLength(10)
                .HasColumnName("EXECTYPE");
            entity.Property(e => e.Filename)
                .HasMaxLength(255)
                .HasColumnName("FILENAME");
            // Although a property here is named Id, the entity is keyless, so EF does not treat it
            // as a key. It is mapped as an ordinary string column of up to 255 characters.
            entity.Property(e => e.Id)
                .HasMaxLength(255)
                .HasColumnName("ID");
            entity.Property(e => e.Labels)
                .HasMaxLength(255)
                .HasColumnName("LABELS");
            entity.Property(e => e.Liquibase)
                .HasMaxLength(20)
                .HasColumnName("LIQUIBASE");
            entity.Property(e => e.Md5sum)
                .HasMaxLength(35)
                .HasColumnName("MD5SUM");
            entity.Property(e => e.Orderexecuted).HasColumnName("ORDEREXECUTED");
            entity.Property(e => e.Tag)
                .HasMaxLength(255)
                .HasColumnName("TAG");
        });

        modelBuilder.Entity<Databasechangeloglock>(entity =>
        {
            // Unlike the change-log entity above, this one keeps a key, which EF takes by
            // convention from its Id property. Its rows can therefore be tracked and updated.
            entity.ToTable("DATABASECHANGELOGLOCK");

            // The ID value has to be supplied by the caller, because the database does not
            // generate it.
            entity.Property(e => e.Id)
                .ValueGeneratedNever()
                .HasColumnName("ID");
            entity.Property(e => e.Locked).HasColumnName("LOCKED");
            entity.Property(e => e.Lockedby)
                .HasMaxLength(255)
                .HasColumnName("LOCKEDBY");
            entity.Property(e => e.Lockgranted)
                .HasPrecision(3)
                .HasColumnName("LOCKGRANTED");
        });

        // The composite key makes (LanguageId, Name) unique, so each template name exists once per
        // language. Find needs both values in the order they are declared, for example
        // Find(languageId, "Welcome").
        modelBuilder.Entity<AuthRazorEmailTemplate>().HasKey(e => new { e.LanguageId, e.Name });

        // No constraint name is given, so the foreign-key constraint gets EF's generated name,
        // built from the dependent table, the principal table and the IdNetopiaPayment column.
        modelBuilder.Entity<AuthNetopiaPaymentLog>()
            .HasOne(d => d.IdNetopiaPaymentNavigation).WithMany(p => p.AuthNetopiaPaymentLogs)
            .HasForeignKey(d => d.IdNetopiaPayment);

        modelBuilder.Entity<AuthNetopiaPaymentPayer>(entity =>
        {
            entity.HasOne(d => d.IdNetopiaPaymentNavigation).WithMany(p => p.AuthNetopiaPaymentPayers)
                .HasForeignKey(d => d.IdNetopiaPayment);

            // WithMany() with no argument means AuthPerson has no collection of payers. The
            // relationship can only be navigated from the payer side, through IdPersonNavigation.
            entity.HasOne(d => d.IdPersonNavigation).WithMany()
                .HasForeignKey(d => d.IdPerson);
        });

        // A report permission ties together a permission nomenclature entry, a report module and a
        // report user. No OnDelete is set, so each of the three links uses the EF default for its
        // foreign key's nullability.
        modelBuilder.Entity<AuthReportReportPermission>(entity =>
        {
            entity.HasOne(d => d.IdPermisionNomNavigation).WithMany(p => p.AuthReportReportPermissions)
                .HasForeignKey(d => d.IdPermisionNom);

            entity.HasOne(d => d.IdReportModuleNavigation).WithMany(p => p.AuthReportReportPermissions)
                .HasForeignKey(d => d.IdReportModule);

            entity.HasOne(d => d.IdReportUserNavigation).WithMany(p => p.AuthReportReportPermissions)
                .HasForeignKey(d => d.IdReportUser);
        });

        // UseOpenIddict registers OpenIddict's default application, authorization, scope and token
        // entities with their keys, indexes and relationships. The DbSets declared for those types
        // depend on this registration.
        modelBuilder.UseOpenIddict();
    }

    /// <summary>
    /// A partial method with no implementing declaration in another part of the class turns the
    /// call in OnModelCreating into a no-op. Adding an implementation is enough to add settings
    /// that only this context uses.
    /// </summary>
    partial void OnModelCreatingPartial(ModelBuilder modelBuilder);
    
    /// <summary>
    /// Returns this same context object, so work done through Instance shares the change tracker
    /// and connection of the sets above.
    /// </summary>
    public DbContext Instance => this;
}
