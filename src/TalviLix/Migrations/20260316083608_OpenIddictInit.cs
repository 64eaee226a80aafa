/*
 * Builds the application's relational schema in PostgreSQL through EF Core: Up creates the tables
 * with their primary keys, foreign keys and indexes, and Down drops those tables again. No schema
 * argument is passed, so a name such as "auth.units" is one quoted identifier with the dot inside
 * it, and every reference elsewhere must repeat that full string. Up orders its CreateTable calls
 * so that each inline foreign key points at a table that already exists. auth.units and
 * auth.companies point at each other, and three tables are created before auth.units, so four
 * links are added with AddForeignKey after all tables exist. Down removes those links and two keys
 * of auth.bankAccounts first, then drops dependent tables before the tables they reference.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using TalviLix.Models.ContextGeneral;

#nullable disable

namespace TalviLix.Migrations;

public partial class OpenIddictInit : Migration
{
	/// <summary>
	/// Applies the migration. EF Core runs the operations in the order written, and each inline
	/// ForeignKey here names a principal created earlier in this method or the same table. Moving a
	/// CreateTable above its principal would make the foreign key fail when the migration is
	/// applied. Indexes follow once all tables exist. The closing AddForeignKey calls add the links
	/// whose principal, auth.units or auth.companies, was created after the dependent table.
	/// </summary>
	protected override void Up(MigrationBuilder migrationBuilder)
	{
		// Id has no identity annotation, unlike most tables here, so every insert must supply it,
		// and a repeated Id is rejected by the primary key. auth.apiCredentials.ApiTypeId points
		// here without a delete action, so a type still named by a credential row cannot be
		// deleted.
		migrationBuilder.CreateTable(
			name: "auth.apiTypes",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false),
				Name = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true)
			},
			constraints: table =>
			{
				// PostgreSQL also gives the index that backs this key the same name. The unique
				// index UQ__auth.api__3214EC0626E93D94, created further down, covers this same Id
				// column beside it.
				table.PrimaryKey("PK_AUTH.APITYPES", x => x.Id);
			});

		// Identity by default means the database fills Id from its sequence when an insert omits
		// it but still accepts an explicit value. An explicit value that the sequence later
		// reaches makes that later default insert fail on the key. auth.baseModulesTranslations,
		// auth.apiCredentials and auth.modules reference these rows, and none of those keys
		// cascade.
		migrationBuilder.CreateTable(
			name: "auth.baseModules",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				Name = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.baseModules", x => x.Id);
			});

		// The name contains two dots and is still a single identifier. No foreign key in this
		// migration points to or from this table.
		migrationBuilder.CreateTable(
			name: "auth.commun.degreeRelationship",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				Name = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.commun.degreeRelationship", x => x.Id);
			});

		// Holds only an identity Id. No other column and no foreign key in either direction is
		// declared for it here.
		migrationBuilder.CreateTable(
			name: "auth.company_papers",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
			},
			constraints: table =>
			{
				// Primary key names mix styles such as "PK_..." and "..._pkey". They are plain
				// strings, and a later DropPrimaryKey or rename has to quote the exact text stored
				// here.
				table.PrimaryKey("auth.company_papers_pkey", x => x.Id);
			});

		// NativeName and Country are varchar(100). A 101-character value is rejected by PostgreSQL
		// with an error rather than cut down. auth.bankAccounts.CurrencyId references this table
		// without cascade.
		migrationBuilder.CreateTable(
			name: "auth.currency",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				NativeName = table.Column<string>(type: "character varying(100)", unicode: false, maxLength: 100, nullable: true),
				Country = table.Column<string>(type: "character varying(100)", unicode: false, maxLength: 100, nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.currency_pkey", x => x.Id);
			});

		// Forms a tree through ParentId, which points back into this same table, and a row whose
		// ParentId is null has no parent. Deleting a row that still has children fails, because
		// the self reference has no delete action. Deleting a childless row also removes its
		// auth.dynamic_report_type_translation and auth.dynamic_report rows through their
		// cascading keys.
		migrationBuilder.CreateTable(
			name: "auth.dynamic_report_type",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				Name = table.Column<string>(type: "text", nullable: true),
				ResourceName = table.Column<string>(type: "text", nullable: true),
				ParentId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.dynamic_report_type", x => x.Id);
				// Because the key points into its own table, a parent must be inserted before its
				// children. Otherwise the children have to be inserted with ParentId null and
				// updated once the parent exists.
				table.ForeignKey(
					name: "FK_auth.dynamic_report_type_auth.dynamic_report_type_ParentId",
					column: x => x.ParentId,
					principalTable: "auth.dynamic_report_type",
					principalColumn: "Id");
			});

		// UnitId is text here, while most tables store UnitId as integer, and no foreign key ties
		// it to auth.units. CredentialsIsProtected and Active are non-null and have no database
		// default, so a raw insert that leaves them out fails. The timestamps carry a time zone,
		// unlike the dates in auth.papers.
		migrationBuilder.CreateTable(
			name: "auth.fcmServiceAccountCredentials",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<string>(type: "text", nullable: true),
				ProjectId = table.Column<string>(type: "text", nullable: true),
				CredentialsCiphertext = table.Column<string>(type: "text", nullable: true),
				CredentialsIsProtected = table.Column<bool>(type: "boolean", nullable: false),
				KeyId = table.Column<string>(type: "text", nullable: true),
				DefaultLanguage = table.Column<string>(type: "text", nullable: true),
				Environment = table.Column<string>(type: "text", nullable: true),
				Active = table.Column<bool>(type: "boolean", nullable: false),
				CreatedAt = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
				UpdatedAt = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
				UpdatedBy = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.fcmServiceAccountCredentials", x => x.Id);
			});

		// auth.persons.GenderId references this lookup without a delete action, so a gender that
		// any person still uses cannot be deleted.
		migrationBuilder.CreateTable(
			name: "auth.genders",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				Name = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.genders_pkey", x => x.Id);
			});

		// auth.units, auth.users, several translation tables, auth.razor_email_templates and
		// auth.clientsOLD all reference this table. Code fits at most 5 characters, so a
		// 6-character code fails on insert. IsDefault is smallint, not boolean, so the database
		// accepts any value from -32768 to 32767 in it. IsAccepted is the one non-null flag in the
		// table.
		migrationBuilder.CreateTable(
			name: "auth.languages",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				NativeName = table.Column<string>(type: "character varying(50)", unicode: false, maxLength: 50, nullable: true),
				Active = table.Column<bool>(type: "boolean", nullable: true),
				Code = table.Column<string>(type: "character varying(5)", unicode: false, maxLength: 5, nullable: true),
				IsDefault = table.Column<short>(type: "smallint", nullable: true),
				FlagURL = table.Column<string>(type: "character varying(500)", unicode: false, maxLength: 500, nullable: true),
				ISOName = table.Column<string>(type: "character varying(50)", unicode: false, maxLength: 50, nullable: true),
				ISOCode = table.Column<string>(type: "character varying(50)", unicode: false, maxLength: 50, nullable: true),
				IsAccepted = table.Column<bool>(type: "boolean", nullable: false)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.languages_pkey", x => x.Id);
			});

		// UserId is required but has no foreign key and no index in this migration. Any integer is
		// accepted, rows stay when the matching user is deleted, and a lookup by user reads the
		// whole table. LockedUntil may be null while NextLockoutDurationMinutes must always hold a
		// value.
		migrationBuilder.CreateTable(
			name: "auth.loginAttempts",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UserId = table.Column<int>(type: "integer", nullable: false),
				Attempts = table.Column<int>(type: "integer", nullable: false),
				LockedUntil = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
				NextLockoutDurationMinutes = table.Column<int>(type: "integer", nullable: false)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.loginAttempts", x => x.Id);
			});

		// Value is plain numeric with no precision or scale, so PostgreSQL keeps exactly the
		// digits given: 12.345 stays 12.345 and is not rounded to 12.35. A payment cannot be
		// deleted while auth.NetopiaPaymentLog or auth.NetopiaPaymentPayer rows still point at it,
		// because neither of those keys cascades.
		migrationBuilder.CreateTable(
			name: "auth.NetopiaPayment",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				Date = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
				TranzactionId = table.Column<int>(type: "integer", nullable: true),
				IsPayed = table.Column<bool>(type: "boolean", nullable: true),
				Description = table.Column<string>(type: "text", nullable: true),
				OrderId = table.Column<string>(type: "text", nullable: true),
				Value = table.Column<decimal>(type: "numeric", nullable: true),
				Currency = table.Column<string>(type: "text", nullable: true),
				PayDetails = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.NetopiaPayment", x => x.Id);
			});

		// auth.papers.TypeId references this lookup without a delete action, so a type still named
		// by a paper cannot be removed.
		migrationBuilder.CreateTable(
			name: "auth.paper_types",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				Name = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.paper_types_pkey", x => x.Id);
			});

		// Name is limited to 50 characters and Description to 500. Deleting a permission cascades
		// into auth.rolePermissions, so every role link to it disappears with it.
		migrationBuilder.CreateTable(
			name: "auth.permissions",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				Name = table.Column<string>(type: "character varying(50)", unicode: false, maxLength: 50, nullable: true),
				Description = table.Column<string>(type: "character varying(500)", unicode: false, maxLength: 500, nullable: true)
			},
			constraints: table =>
			{
				// This key name uses underscores where other "_pkey" names in the file keep the
				// dotted table name. The stored constraint carries exactly this text.
				table.PrimaryKey("auth_permissions_pkey", x => x.Id);
			});

		// Like auth.company_papers, this holds only an identity Id with no foreign keys declared.
		migrationBuilder.CreateTable(
			name: "auth.person_papers",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.person_papers_pkey", x => x.Id);
			});

		// Referenced twice: by auth.report.ReportUsers.PermissionId without a delete action, and
		// by auth.report.ReportPermissions.IdPermisionNom with cascade. A row still named by any
		// ReportUsers.PermissionId blocks its own deletion, even though the ReportPermissions rows
		// would have cascaded.
		migrationBuilder.CreateTable(
			name: "auth.report.ReportPermissionsNomenclature",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				Name = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.report.ReportPermissionsNomenclature", x => x.Id);
			});

		// UnitId is required but no foreign key ties it to auth.units. Deleting a role cascades
		// into both auth.rolePermissions and auth.userRole.
		migrationBuilder.CreateTable(
			name: "auth.roles",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				Name = table.Column<string>(type: "character varying(50)", unicode: false, maxLength: 50, nullable: true),
				Description = table.Column<string>(type: "character varying(500)", unicode: false, maxLength: 500, nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth_roles_pkey", x => x.Id);
			});

		// The constraints block is empty, so this table has no primary key and accepts fully
		// duplicate rows. DATEEXECUTED uses timestamp(3), which keeps milliseconds: 10:15:30.12345
		// is stored as 10:15:30.123. The upper-case column names are quoted when created, and
		// PostgreSQL folds unquoted names to lower case, so raw SQL must write "ORDEREXECUTED" in
		// double quotes.
		migrationBuilder.CreateTable(
			name: "databasechangelog",
			columns: table => new
			{
				ID = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
				AUTHOR = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
				FILENAME = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
				DATEEXECUTED = table.Column<DateTime>(type: "timestamp(3) with time zone", precision: 3, nullable: false),
				ORDEREXECUTED = table.Column<int>(type: "integer", nullable: false),
				EXECTYPE = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: true),
				MD5SUM = table.Column<string>(type: "character varying(35)", maxLength: 35, nullable: true),
				DESCRIPTION = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
				COMMENTS = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
				TAG = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
				LIQUIBASE = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
				CONTEXTS = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
				LABELS = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
				DEPLOYMENT_ID = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: true)
			},
			constraints: table =>
			{
			});

		// ID is a plain integer key with no identity, so the caller chooses it. LOCKED is
		// required, while LOCKGRANTED and LOCKEDBY may stay null.
		migrationBuilder.CreateTable(
			name: "databasechangeloglock",
			columns: table => new
			{
				ID = table.Column<int>(type: "integer", nullable: false),
				LOCKED = table.Column<bool>(type: "boolean", nullable: false),
				LOCKGRANTED = table.Column<DateTime>(type: "timestamp(3) with time zone", precision: 3, nullable: true),
				LOCKEDBY = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_databasechangeloglock", x => x.ID);
			});

		// This and the next three tables hold only an identity Id. No foreign key in this
		// migration points to or from any of them.
		migrationBuilder.CreateTable(
			name: "fk_auth_companies",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_fk_auth_companies", x => x.Id);
			});

		migrationBuilder.CreateTable(
			name: "fk_auth_modules",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_fk_auth_modules", x => x.Id);
			});

		migrationBuilder.CreateTable(
			name: "fk_auth_persons",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_fk_auth_persons", x => x.Id);
			});

		migrationBuilder.CreateTable(
			name: "fk_auth_units",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_fk_auth_units", x => x.Id);
			});

		// Id is text with no generator, so the code that inserts a row supplies each key string.
		// ClientId may be null. The unique index on it, created later, rejects a second equal
		// ClientId but accepts any number of null ones, because PostgreSQL treats nulls as
		// distinct. Permissions, RedirectUris and the other list-like columns are unbounded text.
		migrationBuilder.CreateTable(
			name: "OpenIddictApplications",
			columns: table => new
			{
				Id = table.Column<string>(type: "text", nullable: false),
				ApplicationType = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
				ClientId = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
				ClientSecret = table.Column<string>(type: "text", nullable: true),
				ClientType = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
				ConcurrencyToken = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
				ConsentType = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
				DisplayName = table.Column<string>(type: "text", nullable: true),
				DisplayNames = table.Column<string>(type: "text", nullable: true),
				JsonWebKeySet = table.Column<string>(type: "text", nullable: true),
				Permissions = table.Column<string>(type: "text", nullable: true),
				PostLogoutRedirectUris = table.Column<string>(type: "text", nullable: true),
				Properties = table.Column<string>(type: "text", nullable: true),
				RedirectUris = table.Column<string>(type: "text", nullable: true),
				Requirements = table.Column<string>(type: "text", nullable: true),
				Settings = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				// OpenIddictAuthorizations and OpenIddictTokens both point here without a delete
				// action. An application cannot be dropped row-wise while either of them still
				// names it.
				table.PrimaryKey("PK_OpenIddictApplications", x => x.Id);
			});

		// Id is text supplied by the caller, like the applications table. Name is at most 200
		// characters and is made unique by a later index, with null names exempt from that check.
		// No foreign key points to or from this table.
		migrationBuilder.CreateTable(
			name: "OpenIddictScopes",
			columns: table => new
			{
				Id = table.Column<string>(type: "text", nullable: false),
				ConcurrencyToken = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
				Description = table.Column<string>(type: "text", nullable: true),
				Descriptions = table.Column<string>(type: "text", nullable: true),
				DisplayName = table.Column<string>(type: "text", nullable: true),
				DisplayNames = table.Column<string>(type: "text", nullable: true),
				Name = table.Column<string>(type: "character varying(200)", maxLength: 200, nullable: true),
				Properties = table.Column<string>(type: "text", nullable: true),
				Resources = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_OpenIddictScopes", x => x.Id);
			});

		// Both keys are nullable and do not cascade. A translation may exist without a module or a
		// language, and deleting a referenced base module or language fails until its translations
		// are removed.
		migrationBuilder.CreateTable(
			name: "auth.baseModulesTranslations",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				Name = table.Column<string>(type: "text", nullable: true),
				BaseModuleId = table.Column<int>(type: "integer", nullable: true),
				LanguageId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.baseModulesTranslations", x => x.Id);
				table.ForeignKey(
					name: "FK_auth.baseModulesTranslations_auth.baseModules_BaseModuleId",
					column: x => x.BaseModuleId,
					principalTable: "auth.baseModules",
					principalColumn: "Id");
				table.ForeignKey(
					name: "FK_auth.baseModulesTranslations_auth.languages_LanguageId",
					column: x => x.LanguageId,
					principalTable: "auth.languages",
					principalColumn: "Id");
			});

		// Both keys are required and cascade, so deleting a language or a report type also deletes
		// the matching translation rows. No unique index covers the (LanguageId,
		// DynamicReportTypeId) pair, so two translations for the same pair are accepted.
		migrationBuilder.CreateTable(
			name: "auth.dynamic_report_type_translation",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				Name = table.Column<string>(type: "text", nullable: true),
				LanguageId = table.Column<int>(type: "integer", nullable: false),
				DynamicReportTypeId = table.Column<int>(type: "integer", nullable: false)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.dynamic_report_type_translation", x => x.Id);
				// The name ends in '~' because it is shortened to fit PostgreSQL's 63-byte
				// identifier limit. "FK_" plus the dependent table is 39 characters, and an
				// underscore and 22 characters of the principal table bring it to 62, with the '~'
				// making 63. A later migration must use this shortened string.
				table.ForeignKey(
					name: "FK_auth.dynamic_report_type_translation_auth.dynamic_report_ty~",
					column: x => x.DynamicReportTypeId,
					principalTable: "auth.dynamic_report_type",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
				table.ForeignKey(
					name: "FK_auth.dynamic_report_type_translation_auth.languages_Languag~",
					column: x => x.LanguageId,
					principalTable: "auth.languages",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
			});

		// Has no surrogate Id. A template is identified by its Name together with its LanguageId,
		// and deleting the language removes its templates through the cascading key.
		migrationBuilder.CreateTable(
			name: "auth.razor_email_templates",
			columns: table => new
			{
				Name = table.Column<string>(type: "text", nullable: false),
				LanguageId = table.Column<int>(type: "integer", nullable: false),
				Subject = table.Column<string>(type: "text", nullable: true),
				Content = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				// The composite key makes each Name unique per language. ("Welcome", 1) and
				// ("Welcome", 2) can both exist, while a second ("Welcome", 1) is rejected.
				// LanguageId comes first, so the backing index serves lookups by language alone or
				// by the pair, but not by Name alone.
				table.PrimaryKey("PK_auth.razor_email_templates", x => new { x.LanguageId, x.Name });
				table.ForeignKey(
					name: "FK_auth.razor_email_templates_auth.languages_LanguageId",
					column: x => x.LanguageId,
					principalTable: "auth.languages",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
			});

		// IdNetopiaPayment is nullable, so a log row can be written without a payment row. UnitId
		// is required but has no foreign key. JsonRequest, JsonRequestResponse and JsonConfirm are
		// plain text, so PostgreSQL does not check that they hold valid JSON.
		migrationBuilder.CreateTable(
			name: "auth.NetopiaPaymentLog",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				Date = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				ErrorCode = table.Column<string>(type: "text", nullable: true),
				ErrorMessage = table.Column<string>(type: "text", nullable: true),
				OrderId = table.Column<string>(type: "text", nullable: true),
				IdNetopiaPayment = table.Column<int>(type: "integer", nullable: true),
				JsonRequest = table.Column<string>(type: "text", nullable: true),
				JsonRequestResponse = table.Column<string>(type: "text", nullable: true),
				JsonConfirm = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.NetopiaPaymentLog", x => x.Id);
				table.ForeignKey(
					name: "FK_auth.NetopiaPaymentLog_auth.NetopiaPayment_IdNetopiaPayment",
					column: x => x.IdNetopiaPayment,
					principalTable: "auth.NetopiaPayment",
					principalColumn: "Id");
			});

		// IssuedAt and ExpiresAt are timestamp without time zone, so no offset is stored or
		// applied when they are read back. FileId and UploadEntityId carry no foreign key. TypeId
		// must match an auth.paper_types row whenever it is set.
		migrationBuilder.CreateTable(
			name: "auth.papers",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				Number = table.Column<string>(type: "character varying(20)", unicode: false, maxLength: 20, nullable: true),
				Series = table.Column<string>(type: "character varying(20)", unicode: false, maxLength: 20, nullable: true),
				IssuedBy = table.Column<string>(type: "character varying(100)", unicode: false, maxLength: 100, nullable: true),
				IssuedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
				ExpiresAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
				TypeId = table.Column<int>(type: "integer", nullable: true),
				FileId = table.Column<int>(type: "integer", nullable: true),
				UploadEntityId = table.Column<Guid>(type: "uuid", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.papers_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.Papers_TypeId_fkey",
					column: x => x.TypeId,
					principalTable: "auth.paper_types",
					principalColumn: "Id");
			});

		// Links roles to permissions. Both keys cascade, so deleting either side removes its link
		// rows. No unique index covers (RoleId, PermissionId), so the same pair can be stored
		// twice.
		migrationBuilder.CreateTable(
			name: "auth.rolePermissions",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				RoleId = table.Column<int>(type: "integer", nullable: false),
				PermissionId = table.Column<int>(type: "integer", nullable: false)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth_role_permissions_pkey", x => x.Id);
				table.ForeignKey(
					name: "fk_auth_role_permissions_permissions",
					column: x => x.PermissionId,
					principalTable: "auth.permissions",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
				table.ForeignKey(
					name: "fk_auth_role_permissions_roles",
					column: x => x.RoleId,
					principalTable: "auth.roles",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
			});

		// Holds only an identity Id and a required RoleId that cascades, so deleting a role
		// deletes every row here that names it.
		migrationBuilder.CreateTable(
			name: "auth.userRole",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				RoleId = table.Column<int>(type: "integer", nullable: false)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_AUTH.USERROLE", x => x.Id);
				table.ForeignKey(
					name: "fk_auth_user_role_roles",
					column: x => x.RoleId,
					principalTable: "auth.roles",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
			});

		// ApplicationId is optional and has no delete action, so an application cannot be deleted
		// while an authorization still names it. Subject is capped at 400 characters, and Status
		// and Type at 50 each.
		migrationBuilder.CreateTable(
			name: "OpenIddictAuthorizations",
			columns: table => new
			{
				Id = table.Column<string>(type: "text", nullable: false),
				ApplicationId = table.Column<string>(type: "text", nullable: true),
				ConcurrencyToken = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
				CreationDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
				Properties = table.Column<string>(type: "text", nullable: true),
				Scopes = table.Column<string>(type: "text", nullable: true),
				Status = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
				Subject = table.Column<string>(type: "character varying(400)", maxLength: 400, nullable: true),
				Type = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_OpenIddictAuthorizations", x => x.Id);
				// This name is also shortened to exactly 63 characters ending in '~', so any later
				// reference must quote it as it is.
				table.ForeignKey(
					name: "FK_OpenIddictAuthorizations_OpenIddictApplications_Application~",
					column: x => x.ApplicationId,
					principalTable: "OpenIddictApplications",
					principalColumn: "Id");
			});

		// ApplicationId and AuthorizationId are both optional and neither cascades. Deleting an
		// authorization fails while tokens still point at it. Type allows 150 characters here,
		// against 50 in OpenIddictAuthorizations. ReferenceId becomes unique through a later
		// index.
		migrationBuilder.CreateTable(
			name: "OpenIddictTokens",
			columns: table => new
			{
				Id = table.Column<string>(type: "text", nullable: false),
				ApplicationId = table.Column<string>(type: "text", nullable: true),
				AuthorizationId = table.Column<string>(type: "text", nullable: true),
				ConcurrencyToken = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
				CreationDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
				ExpirationDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
				Payload = table.Column<string>(type: "text", nullable: true),
				Properties = table.Column<string>(type: "text", nullable: true),
				RedemptionDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
				ReferenceId = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
				Status = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
				Subject = table.Column<string>(type: "character varying(400)", maxLength: 400, nullable: true),
				Type = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_OpenIddictTokens", x => x.Id);
				table.ForeignKey(
					name: "FK_OpenIddictTokens_OpenIddictApplications_ApplicationId",
					column: x => x.ApplicationId,
					principalTable: "OpenIddictApplications",
					principalColumn: "Id");
				table.ForeignKey(
					name: "FK_OpenIddictTokens_OpenIddictAuthorizations_AuthorizationId",
					column: x => x.AuthorizationId,
					principalTable: "OpenIddictAuthorizations",
					principalColumn: "Id");
			});

		// Created before auth.units, so its UnitId key cannot be declared inline and is added by
		// AddForeignKey at the end of Up. Latitude and Longitude are numeric(10,4), ten digits
		// with four after the point. So 45.123456 is stored as 45.1235, and the largest magnitude
		// is 999999.9999.
		migrationBuilder.CreateTable(
			name: "auth.addresses",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				Street = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				Number = table.Column<string>(type: "character varying(20)", unicode: false, maxLength: 20, nullable: true),
				Block = table.Column<string>(type: "character varying(20)", unicode: false, maxLength: 20, nullable: true),
				Stair = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: true),
				Floor = table.Column<string>(type: "character varying(20)", unicode: false, maxLength: 20, nullable: true),
				Apartment = table.Column<string>(type: "character varying(20)", unicode: false, maxLength: 20, nullable: true),
				Sector = table.Column<string>(type: "character varying(20)", unicode: false, maxLength: 20, nullable: true),
				Settlement = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				SettlementCode = table.Column<int>(type: "integer", nullable: true),
				County = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				Village = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				Country = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				CountryCode = table.Column<int>(type: "integer", nullable: true),
				PostalCode = table.Column<string>(type: "character varying(20)", unicode: false, maxLength: 20, nullable: true),
				StreetCode = table.Column<int>(type: "integer", nullable: true),
				Latitude = table.Column<decimal>(type: "numeric(10,4)", nullable: true),
				Longitude = table.Column<decimal>(type: "numeric(10,4)", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.addresses_pkey", x => x.Id);
			});

		// AddressId is an optional link to auth.addresses, which is why auth.addresses is created
		// first. CountryCode is a plain integer without a foreign key.
		migrationBuilder.CreateTable(
			name: "auth.banks",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				Name = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				SWIFTCode = table.Column<string>(type: "character varying(100)", unicode: false, maxLength: 100, nullable: true),
				AddressId = table.Column<int>(type: "integer", nullable: true),
				IsTreasury = table.Column<bool>(type: "boolean", nullable: true),
				CountryCode = table.Column<int>(type: "integer", nullable: true),
				Biccode = table.Column<string>(type: "text", nullable: true),
				ForExeBugName = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				// The name ends in "pkey1" because a primary key creates an index of the same
				// name. PostgreSQL needs index names to be unique per schema, and
				// "auth.banks_pkey" is already used by auth.bankAccounts below.
				table.PrimaryKey("auth.banks_pkey1", x => x.Id);
				table.ForeignKey(
					name: "auth.banks_AddressId_fkey",
					column: x => x.AddressId,
					principalTable: "auth.addresses",
					principalColumn: "Id");
			});

		// BankId and CurrencyId point at tables that already exist, so they are declared inline.
		// CompanyId and UnitId point at tables created later, and their keys are added by
		// AddForeignKey at the end of Up. PersonId has no foreign key at all.
		migrationBuilder.CreateTable(
			name: "auth.bankAccounts",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				Name = table.Column<string>(type: "character varying(100)", unicode: false, maxLength: 100, nullable: true),
				IBAN = table.Column<string>(type: "character varying(100)", unicode: false, maxLength: 100, nullable: true),
				BankId = table.Column<int>(type: "integer", nullable: true),
				CompanyId = table.Column<int>(type: "integer", nullable: true),
				PersonId = table.Column<int>(type: "integer", nullable: true),
				CompanyDisplayName = table.Column<string>(type: "text", nullable: true),
				CurrencyId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				// This primary key takes the name "auth.banks_pkey", which is why auth.banks above
				// uses a different one.
				table.PrimaryKey("auth.banks_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.bankAccounts_BankId_fkey",
					column: x => x.BankId,
					principalTable: "auth.banks",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.bankAccounts_CurrencyId_fkey",
					column: x => x.CurrencyId,
					principalTable: "auth.currency",
					principalColumn: "Id");
			});

		// auth.units.CompanyId points here and this table's UnitId points at auth.units, so the
		// two reference each other and one link has to be added after both exist. That link is
		// auth.companies_UnitId_fkey at the end of Up. BankId gets an index later but no foreign
		// key. SocialCapital is numeric(16,2): 1234.567 is stored as 1234.57, and values go up to
		// 99999999999999.99.
		migrationBuilder.CreateTable(
			name: "auth.companies",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				Name = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				CIF = table.Column<string>(type: "character varying(20)", unicode: false, maxLength: 20, nullable: true),
				NIRC = table.Column<string>(type: "character varying(20)", unicode: false, maxLength: 20, nullable: true),
				Website = table.Column<string>(type: "character varying(1000)", unicode: false, maxLength: 1000, nullable: true),
				EmailAddress = table.Column<string>(type: "character varying(100)", unicode: false, maxLength: 100, nullable: true),
				PhoneNumber = table.Column<string>(type: "character varying(20)", unicode: false, maxLength: 20, nullable: true),
				BankId = table.Column<int>(type: "integer", nullable: true),
				SocialCapital = table.Column<decimal>(type: "numeric(16,2)", nullable: true),
				IsActive = table.Column<bool>(type: "boolean", nullable: true),
				IsVatpayer = table.Column<bool>(type: "boolean", nullable: true),
				CompanyTypeId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.companies_pkey", x => x.Id);
			});

		// Many tables reference this one through UnitId. Deleting a unit cascades into just six of
		// them: apiCredentials, consumables, groups, unitExtraOptions, moduleUrlTags and
		// refreshTokens. A row in any other table that names the unit makes the delete fail.
		// ProvisioningKeyId is indexed later but has no foreign key.
		migrationBuilder.CreateTable(
			name: "auth.units",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				Uniqueidentifier = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				CompanyId = table.Column<int>(type: "integer", nullable: true),
				IsActive = table.Column<bool>(type: "boolean", nullable: true),
				LanguageId = table.Column<int>(type: "integer", nullable: true),
				ProvisioningKeyId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.units_pkey", x => x.Id);
				// auth.companies already exists at this point, so this half of the mutual link can
				// be declared inline.
				table.ForeignKey(
					name: "auth.units_CompanyId_fkey",
					column: x => x.CompanyId,
					principalTable: "auth.companies",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth_units_LanguageId_fkey",
					column: x => x.LanguageId,
					principalTable: "auth.languages",
					principalColumn: "Id");
			});

		// UnitId is optional and has no delete action. CountyCode and SettlementCode are plain
		// integers with no lookup table behind them in this migration.
		migrationBuilder.CreateTable(
			name: "auth.administrativeCounties",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				CountyCode = table.Column<int>(type: "integer", nullable: true),
				County = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				Settlement = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				SettlementCode = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.administrativeCounties_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.administrativeCounties_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// Id has no identity, so callers supply it, and a unique index on Id is created beside the
		// primary key. Deleting the unit cascades into this table. Deleting an api type or base
		// module still in use fails. JsonSettings is limited to 1000 characters, while the login
		// templates are unbounded text.
		migrationBuilder.CreateTable(
			name: "auth.apiCredentials",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				URLApi = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				ClientId = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				ClientPassword = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				JsonSettings = table.Column<string>(type: "character varying(1000)", unicode: false, maxLength: 1000, nullable: true),
				ApiTypeId = table.Column<int>(type: "integer", nullable: false),
				LoginRequestTemplate = table.Column<string>(type: "text", nullable: true),
				LoginResponseTemplate = table.Column<string>(type: "text", nullable: true),
				Urllogin = table.Column<string>(type: "text", nullable: true),
				ApiKey = table.Column<string>(type: "text", nullable: true),
				IsEnabled = table.Column<bool>(type: "boolean", nullable: false),
				BaseModuleId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_AUTH.APICREDENTIALS", x => x.Id);
				table.ForeignKey(
					name: "FK_auth.apiCredentials_auth.baseModules_BaseModuleId",
					column: x => x.BaseModuleId,
					principalTable: "auth.baseModules",
					principalColumn: "Id");
				table.ForeignKey(
					name: "fk_apicredentials_apitypes",
					column: x => x.ApiTypeId,
					principalTable: "auth.apiTypes",
					principalColumn: "Id");
				table.ForeignKey(
					name: "FK_auth.apiCredentials_auth.units_UnitId",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
			});

		// IdAddress and UnitId are both required and neither cascades. BuiltUpArea and UsableArea
		// are non-null numeric(10,2): 120.456 is stored as 120.46, and the maximum is 99999999.99.
		// A building blocks deletion of its address or unit.
		migrationBuilder.CreateTable(
			name: "auth.commun.buildings",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				IdAddress = table.Column<int>(type: "integer", nullable: false),
				Name = table.Column<string>(type: "character varying(500)", unicode: false, maxLength: 500, nullable: true),
				Description = table.Column<string>(type: "character varying(500)", unicode: false, maxLength: 500, nullable: true),
				CF = table.Column<string>(type: "character varying(100)", unicode: false, maxLength: 100, nullable: true),
				BuiltUpArea = table.Column<decimal>(type: "numeric(10,2)", nullable: false),
				UsableArea = table.Column<decimal>(type: "numeric(10,2)", nullable: false),
				RoomsNumber = table.Column<int>(type: "integer", nullable: true),
				IsActive = table.Column<bool>(type: "boolean", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth_commun_buildings_pkey", x => x.Id);
				table.ForeignKey(
					name: "commun_buildings_Address_fkey",
					column: x => x.IdAddress,
					principalTable: "auth.addresses",
					principalColumn: "Id");
				table.ForeignKey(
					name: "commun_buildings_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// A link table whose three keys are all nullable and non-cascading. No unique index covers
		// the (CompanyId, BankAccountId) pair.
		migrationBuilder.CreateTable(
			name: "auth.companiesBankAccounts",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				CompanyId = table.Column<int>(type: "integer", nullable: true),
				BankAccountId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.companiesBankAccounts_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.companiesBankAccounts_BankAccountId_fkey",
					column: x => x.BankAccountId,
					principalTable: "auth.bankAccounts",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.companiesBankAccounts_CompanyId_fkey",
					column: x => x.CompanyId,
					principalTable: "auth.companies",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.companiesBankAccounts_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// Ties a company to an address within a unit. All three keys are optional and block
		// deletion of the rows they name. Cif here is varchar(200), unlike the 20-character CIF in
		// auth.companies.
		migrationBuilder.CreateTable(
			name: "auth.companyLocations",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				Cif = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				AddressId = table.Column<int>(type: "integer", nullable: true),
				CompanyId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.companyLocations_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.Addresses_CompanyLocations_AddressId_fkey",
					column: x => x.AddressId,
					principalTable: "auth.addresses",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.Companies_CompanyLocations_CompanyId_fkey",
					column: x => x.CompanyId,
					principalTable: "auth.companies",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.Units_CompanyLocations_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// UnitId is required and cascades. ProviderCompanyId is optional and blocks deletion of
		// the company. EstimatedCost is double precision, a binary floating type, so amounts such
		// as 0.1 are held approximately. AssetId and TypeId have no foreign key.
		migrationBuilder.CreateTable(
			name: "auth.consumables",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				Code = table.Column<string>(type: "text", nullable: true),
				Name = table.Column<string>(type: "text", nullable: true),
				ProviderCompanyId = table.Column<int>(type: "integer", nullable: true),
				Features = table.Column<string>(type: "text", nullable: true),
				Warranty = table.Column<int>(type: "integer", nullable: true),
				Validity = table.Column<int>(type: "integer", nullable: true),
				AverageUsageDuration = table.Column<int>(type: "integer", nullable: true),
				EstimatedCost = table.Column<double>(type: "double precision", nullable: true),
				MinimumStock = table.Column<int>(type: "integer", nullable: true),
				AssetId = table.Column<int>(type: "integer", nullable: true),
				TypeId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.consumables", x => x.Id);
				table.ForeignKey(
					name: "FK_auth.consumables_auth.companies_ProviderCompanyId",
					column: x => x.ProviderCompanyId,
					principalTable: "auth.companies",
					principalColumn: "Id");
				table.ForeignKey(
					name: "FK_auth.consumables_auth.units_UnitId",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
			});

		// ParentId is a plain integer with no foreign key, unlike the self reference in
		// auth.dynamic_report_type. Nothing checks it against existing departments or blocks
		// deleting a department that others name as parent. Code is at most 10 characters.
		migrationBuilder.CreateTable(
			name: "auth.departments",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				Name = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				Code = table.Column<string>(type: "character varying(10)", unicode: false, maxLength: 10, nullable: true),
				EmailAddress = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				ParentId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.departments_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.departments_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// TypeId is required and cascades from auth.dynamic_report_type, so deleting a type
		// deletes its reports. UnitId is optional and does not cascade. LayoutData is bytea, so it
		// holds raw bytes of any length.
		migrationBuilder.CreateTable(
			name: "auth.dynamic_report",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				TypeId = table.Column<int>(type: "integer", nullable: false),
				ReportName = table.Column<string>(type: "text", nullable: true),
				LayoutData = table.Column<byte[]>(type: "bytea", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.dynamic_report", x => x.Id);
				table.ForeignKey(
					name: "FK_auth.dynamic_report_auth.dynamic_report_type_TypeId",
					column: x => x.TypeId,
					principalTable: "auth.dynamic_report_type",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
				table.ForeignKey(
					name: "FK_auth.dynamic_report_auth.units_UnitId",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// UnitId is required and cascades. auth.userGroups rows point here without a delete
		// action, so a group that still has members cannot be deleted directly.
		migrationBuilder.CreateTable(
			name: "auth.groups",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				Name = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.groups", x => x.Id);
				table.ForeignKey(
					name: "FK_auth.groups_auth.units_UnitId",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
			});

		// auth.inventories.TypeId points here without a delete action, so a type still in use
		// cannot be removed.
		migrationBuilder.CreateTable(
			name: "auth.inventoryTypes",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				Name = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				Description = table.Column<string>(type: "character varying(500)", unicode: false, maxLength: 500, nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.inventoryTypes_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.units_inventoryTypes_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// WebOrderIndex and MobileOrderIndex are nullable and have no unique index, so two modules
		// can share the same order value. Icon is unbounded text, while URL is limited to 200
		// characters. BaseModuleId links to auth.baseModules without cascade.
		migrationBuilder.CreateTable(
			name: "auth.modules",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				Name = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				Icon = table.Column<string>(type: "text", unicode: false, nullable: true),
				URL = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				BaseModuleId = table.Column<int>(type: "integer", nullable: true),
				WebOrderIndex = table.Column<int>(type: "integer", nullable: true),
				MobileOrderIndex = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.modules_pkey", x => x.Id);
				table.ForeignKey(
					name: "FK_auth.modules_auth.baseModules_BaseModuleId",
					column: x => x.BaseModuleId,
					principalTable: "auth.baseModules",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.modules_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// Created after auth.genders and auth.papers because GenderId and PaperId point at them.
		// PersonalIdentificationNumber has no unique index, so duplicate values are accepted. Many
		// later tables reference persons, and none of those keys cascade, so a person still named
		// anywhere cannot be deleted.
		migrationBuilder.CreateTable(
			name: "auth.persons",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				FirstName = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				LastName = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				PersonalIdentificationNumber = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				EmailAddress = table.Column<string>(type: "text", unicode: false, nullable: true),
				PhoneNumber = table.Column<string>(type: "text", unicode: false, nullable: true),
				IsActive = table.Column<bool>(type: "boolean", nullable: true),
				GenderId = table.Column<int>(type: "integer", nullable: true),
				PaperId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.persons_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.Persons_GenderId_fkey",
					column: x => x.GenderId,
					principalTable: "auth.genders",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.Persons_PaperId_fkey",
					column: x => x.PaperId,
					principalTable: "auth.papers",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.persons_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// CompanyId and PersonId are both nullable, and no check constraint ties them to IsCompany
		// or IsUnit, so any combination is stored. UnitId and CreationDate are required.
		// CreationDate and ModifiedDate are timestamp without time zone.
		migrationBuilder.CreateTable(
			name: "auth.clientsOLD",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				Name = table.Column<string>(type: "character varying(500)", unicode: false, maxLength: 500, nullable: true),
				Description = table.Column<string>(type: "character varying(1500)", unicode: false, maxLength: 1500, nullable: true),
				PaymentDays = table.Column<int>(type: "integer", nullable: true),
				IsCompany = table.Column<bool>(type: "boolean", nullable: true),
				CompanyId = table.Column<int>(type: "integer", nullable: true),
				PersonId = table.Column<int>(type: "integer", nullable: true),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				CreationDate = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
				ModifiedDate = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
				LanguageId = table.Column<int>(type: "integer", nullable: true),
				IsUnit = table.Column<bool>(type: "boolean", nullable: true)
			},
			constraints: table =>
			{
				// The key name follows a different base name than the table, and the foreign key
				// names below drop the "auth." prefix. All of them are stored exactly as written.
				table.PrimaryKey("auth.clients_pkey", x => x.Id);
				table.ForeignKey(
					name: "FK_Client_Language",
					column: x => x.LanguageId,
					principalTable: "auth.languages",
					principalColumn: "Id");
				table.ForeignKey(
					name: "FK_Client_Company",
					column: x => x.CompanyId,
					principalTable: "auth.companies",
					principalColumn: "Id");
				table.ForeignKey(
					name: "FK_Client_Person",
					column: x => x.PersonId,
					principalTable: "auth.persons",
					principalColumn: "Id");
				table.ForeignKey(
					name: "FK_Client_Unit",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// Position holds the title text, up to 200 characters. auth.users.DefaultPositionId and
		// auth.userPositions reference this table without cascade.
		migrationBuilder.CreateTable(
			name: "auth.positions",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				Position = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true)
			},
			constraints: table =>
			{
				// The primary key and foreign key names use "functions" while the table is named
				// positions. Later migrations must refer to the constraints by these strings.
				table.PrimaryKey("auth.functions_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.functions_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// UnitId is required and points at auth.units without cascade.
		// auth.report.Reports.IdReportType must match a row here.
		migrationBuilder.CreateTable(
			name: "auth.report.ReportType",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				Name = table.Column<string>(type: "character varying(250)", unicode: false, maxLength: 250, nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth_report_ReportType_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.report.ReportType_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// The unique index on UnitId, created later, allows at most one row per unit. Unlike
		// auth.unitExtraOptions, this key does not cascade, so deleting a unit with a
		// configuration row fails. Some key columns are varchar(100) and others unbounded text: a
		// 101-character value fits CaptchaSiteApiKey but is rejected by SendGridApiKey.
		migrationBuilder.CreateTable(
			name: "auth.unitConfigurations",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				DevExtremeTheme = table.Column<string>(type: "character varying(100)", unicode: false, maxLength: 100, nullable: true),
				OptiVoiceApiKey = table.Column<string>(type: "character varying(100)", unicode: false, maxLength: 100, nullable: true),
				SendGridApiKey = table.Column<string>(type: "character varying(100)", unicode: false, maxLength: 100, nullable: true),
				CaptchaSiteApiKey = table.Column<string>(type: "text", nullable: true),
				CaptchaSecretApiKey = table.Column<string>(type: "text", nullable: true),
				NetopiaApiKey = table.Column<string>(type: "text", nullable: true),
				OpenAiEnabled = table.Column<bool>(type: "boolean", nullable: true),
				OpenAiApiKey = table.Column<string>(type: "text", nullable: true),
				OpenAiModel = table.Column<string>(type: "text", nullable: true),
				AzureOcrEnabled = table.Column<bool>(type: "boolean", nullable: true),
				AzureOcrEndpoint = table.Column<string>(type: "text", nullable: true),
				AzureOcrKey = table.Column<string>(type: "text", nullable: true),
				AzureOcrUseOcr = table.Column<bool>(type: "boolean", nullable: true),
				CreatedAt = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
				CreatedByUserId = table.Column<int>(type: "integer", nullable: true),
				UpdatedAt = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
				UpdatedByUserId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.unitConfigurations_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.UnitConfigurations_Unit_Fk",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// UnitId cascades and becomes unique through a later index, so each unit has at most one
		// row here and loses it when deleted. DefaultAddClientAsCompany is non-null with no
		// database default.
		migrationBuilder.CreateTable(
			name: "auth.unitExtraOptions",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				DefaultAddClientAsCompany = table.Column<bool>(type: "boolean", nullable: false)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.unitExtraOptions", x => x.Id);
				table.ForeignKey(
					name: "FK_auth.unitExtraOptions_auth.units_UnitId",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
			});

		// CreatedDate is timestamp without time zone. TypeId and UnitId are both optional and
		// neither cascades.
		migrationBuilder.CreateTable(
			name: "auth.inventories",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				Name = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				TypeId = table.Column<int>(type: "integer", nullable: true),
				CreatedDate = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.inventories_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.Inventories_InventoryTypes_fkey",
					column: x => x.TypeId,
					principalTable: "auth.inventoryTypes",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.units_inventories_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// Title is up to 255 characters and Description is unbounded. Both keys are optional, so a
		// translation row can exist without a module or language. Deleting either one fails while
		// such rows name it.
		migrationBuilder.CreateTable(
			name: "auth.moduleTranslations",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				Title = table.Column<string>(type: "character varying(255)", unicode: false, maxLength: 255, nullable: true),
				Description = table.Column<string>(type: "text", unicode: false, nullable: true),
				ModuleId = table.Column<int>(type: "integer", nullable: true),
				LanguageId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.moduleTranslations_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.moduleTranslations_language_fkey",
					column: x => x.LanguageId,
					principalTable: "auth.languages",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.moduleTranslations_module_fkey",
					column: x => x.ModuleId,
					principalTable: "auth.modules",
					principalColumn: "Id");
			});

		// Links a person to a company as a contact within a unit. All three keys are nullable and
		// block deletion of the rows they name.
		migrationBuilder.CreateTable(
			name: "auth.companyContactPerson",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				CompanyId = table.Column<int>(type: "integer", nullable: true),
				PersonId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.CompanyContactPerson_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.CompanyContactPerson_CompanyId_fkey",
					column: x => x.CompanyId,
					principalTable: "auth.companies",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.CompanyContactPerson_PersonId_fkey",
					column: x => x.PersonId,
					principalTable: "auth.persons",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.CompanyContactPerson_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// IdPerson and IdNetopiaPayment are optional, so a payer can be stored with neither a
		// person nor a payment. Payer contact fields are copied into plain text columns rather
		// than read from auth.persons.
		migrationBuilder.CreateTable(
			name: "auth.NetopiaPaymentPayer",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				IdPerson = table.Column<int>(type: "integer", nullable: true),
				IdNetopiaPayment = table.Column<int>(type: "integer", nullable: true),
				Email = table.Column<string>(type: "text", nullable: true),
				Phone = table.Column<string>(type: "text", nullable: true),
				FirstName = table.Column<string>(type: "text", nullable: true),
				LastName = table.Column<string>(type: "text", nullable: true),
				City = table.Column<string>(type: "text", nullable: true),
				Country = table.Column<string>(type: "text", nullable: true),
				CountryName = table.Column<string>(type: "text", nullable: true),
				State = table.Column<string>(type: "text", nullable: true),
				Details = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.NetopiaPaymentPayer", x => x.Id);
				table.ForeignKey(
					name: "FK_auth.NetopiaPaymentPayer_auth.NetopiaPayment_IdNetopiaPayme~",
					column: x => x.IdNetopiaPayment,
					principalTable: "auth.NetopiaPayment",
					principalColumn: "Id");
				table.ForeignKey(
					name: "FK_auth.NetopiaPaymentPayer_auth.persons_IdPerson",
					column: x => x.IdPerson,
					principalTable: "auth.persons",
					principalColumn: "Id");
			});

		// Many-to-many link between persons and addresses. The keys are nullable and
		// non-cascading, and no unique index covers (PersonId, AddressId).
		migrationBuilder.CreateTable(
			name: "auth.personAddresses",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				AddressId = table.Column<int>(type: "integer", nullable: true),
				PersonId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.personAddresses_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.Addresses_personAddresses_AddressId_fkey",
					column: x => x.AddressId,
					principalTable: "auth.addresses",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.Units_personAddresses_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.persons_personAddresses_PersonId_fkey",
					column: x => x.PersonId,
					principalTable: "auth.persons",
					principalColumn: "Id");
			});

		// Created after persons, units, departments and positions because it points at all of
		// them, plus languages. NotRequiredtoUse2FA is set to false when an insert omits it,
		// though an explicit null is still accepted since the column is nullable. UserName and
		// EmailAddress have no unique index in this migration.
		migrationBuilder.CreateTable(
			name: "auth.users",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				PersonId = table.Column<int>(type: "integer", nullable: true),
				SecretKey2FA = table.Column<string>(type: "character varying(1000)", unicode: false, maxLength: 1000, nullable: true),
				NotRequiredtoUse2FA = table.Column<bool>(type: "boolean", nullable: true, defaultValue: false),
				UserName = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				Password = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				EmailAddress = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				IsActive = table.Column<bool>(type: "boolean", nullable: true),
				LastActiondatetime = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
				Salt = table.Column<byte[]>(type: "bytea", maxLength: 16, nullable: true),
				IsAdmin = table.Column<bool>(type: "boolean", nullable: true),
				IsSuperAdmin = table.Column<bool>(type: "boolean", nullable: true),
				Reset2FACode = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				ResetPasswordCode = table.Column<string>(type: "character varying(200)", unicode: false, maxLength: 200, nullable: true),
				LanguageId = table.Column<int>(type: "integer", nullable: true),
				DefaultDepartmentId = table.Column<int>(type: "integer", nullable: true),
				DefaultPositionId = table.Column<int>(type: "integer", nullable: true),
				ExternalId = table.Column<string>(type: "text", nullable: true),
				Status = table.Column<string>(type: "text", nullable: true),
				LegacyUserId = table.Column<string>(type: "text", nullable: true),
				LegacySource = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.users_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.users_PersonId_fkey",
					column: x => x.PersonId,
					principalTable: "auth.persons",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.users_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.users_defaultDepartmentId_fkey",
					column: x => x.DefaultDepartmentId,
					principalTable: "auth.departments",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.users_defaultPositionId_fkey",
					column: x => x.DefaultPositionId,
					principalTable: "auth.positions",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth_users_LanguageId_fkey",
					column: x => x.LanguageId,
					principalTable: "auth.languages",
					principalColumn: "Id");
			});

		// Code is up to 10 characters and Key up to 50. RequestDateTime is required and has no
		// time zone. The UserId key does not cascade, so a user with a pending request cannot be
		// deleted until that row is removed. Attempts is non-null with no default.
		migrationBuilder.CreateTable(
			name: "auth.changePasswordPendingRequests",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UserId = table.Column<int>(type: "integer", nullable: false),
				Key = table.Column<string>(type: "character varying(50)", unicode: false, maxLength: 50, nullable: true),
				Code = table.Column<string>(type: "character varying(10)", unicode: false, maxLength: 10, nullable: true),
				RequestDateTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
				Attempts = table.Column<int>(type: "integer", nullable: false)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.changePasswordPendingRequests_pkey", x => x.Id);
				table.ForeignKey(
					name: "FK_ChangePasswordPendingRequests_User",
					column: x => x.UserId,
					principalTable: "auth.users",
					principalColumn: "Id");
			});

		// IdReportType and UnitId are both required and non-cascading. Deleting a report fails
		// while ReportConnectionString, ReportModules or ReportUsers rows name it.
		migrationBuilder.CreateTable(
			name: "auth.report.Reports",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				IdReportType = table.Column<int>(type: "integer", nullable: false),
				Name = table.Column<string>(type: "character varying(250)", unicode: false, maxLength: 250, nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth_report_Reports_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.report.Reports_IdReportType_fkey",
					column: x => x.IdReportType,
					principalTable: "auth.report.ReportType",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.report.Reports_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// StartDate and EndDate are DateOnly values stored as PostgreSQL date, so no time part is
		// kept. No check constraint keeps EndDate on or after StartDate.
		migrationBuilder.CreateTable(
			name: "auth.inventoryAdministrators",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				PersonId = table.Column<int>(type: "integer", nullable: true),
				InventoryId = table.Column<int>(type: "integer", nullable: true),
				StartDate = table.Column<DateOnly>(type: "date", nullable: true),
				EndDate = table.Column<DateOnly>(type: "date", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.inventoryAdministrators_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.InventoryAdministrators_InventoryId_fkey",
					column: x => x.InventoryId,
					principalTable: "auth.inventories",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.InventoryAdministrators_PersonId_fkey",
					column: x => x.PersonId,
					principalTable: "auth.persons",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.units_inventoryAdministrators_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// ModuleId and UnitId cascade, so deleting a module or unit removes its tags. UserId is
		// optional and does not cascade, so deleting a user named in a tag fails.
		migrationBuilder.CreateTable(
			name: "auth.moduleUrlTags",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				ModuleId = table.Column<int>(type: "integer", nullable: false),
				UserId = table.Column<int>(type: "integer", nullable: true),
				TagName = table.Column<string>(type: "text", nullable: true),
				TagValue = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.moduleUrlTags", x => x.Id);
				table.ForeignKey(
					name: "FK_auth.moduleUrlTags_auth.modules_ModuleId",
					column: x => x.ModuleId,
					principalTable: "auth.modules",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
				table.ForeignKey(
					name: "FK_auth.moduleUrlTags_auth.units_UnitId",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
				table.ForeignKey(
					name: "FK_auth.moduleUrlTags_auth.users_UserId",
					column: x => x.UserId,
					principalTable: "auth.users",
					principalColumn: "Id");
			});

		// Id is bigint, so it can grow beyond the 2147483647 limit of the integer keys used
		// elsewhere. Both UserId and UnitId cascade, so removing either one removes the tokens
		// tied to it. Token has no index in this migration.
		migrationBuilder.CreateTable(
			name: "auth.refreshTokens",
			columns: table => new
			{
				Id = table.Column<long>(type: "bigint", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				Token = table.Column<string>(type: "text", nullable: true),
				Expires = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
				Created = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
				Revoked = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
				ReplacedByToken = table.Column<string>(type: "text", nullable: true),
				UserId = table.Column<int>(type: "integer", nullable: false),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				InstallId = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.refreshTokens", x => x.Id);
				table.ForeignKey(
					name: "FK_auth.refreshTokens_auth.units_UnitId",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
				table.ForeignKey(
					name: "FK_auth.refreshTokens_auth.users_UserId",
					column: x => x.UserId,
					principalTable: "auth.users",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
			});

		// UserId cascades, so a user's stored tokens go with the user. CreationDate and ExpireDate
		// are required and carry a time zone.
		migrationBuilder.CreateTable(
			name: "auth.storedJwts",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UserId = table.Column<int>(type: "integer", nullable: false),
				Token = table.Column<string>(type: "text", nullable: true),
				CreationDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
				ExpireDate = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
				IpAddress = table.Column<string>(type: "text", nullable: true),
				Location = table.Column<string>(type: "text", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.storedJwts", x => x.Id);
				table.ForeignKey(
					name: "FK_auth.storedJwts_auth.users_UserId",
					column: x => x.UserId,
					principalTable: "auth.users",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
			});

		// The first of five user link tables: addresses, departments, groups, modules and
		// positions. Each one has nullable UnitId, UserId and target keys with no cascade and no
		// unique pair index, and any of its rows blocks deletion of the user it names.
		migrationBuilder.CreateTable(
			name: "auth.userAddresses",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				AddressId = table.Column<int>(type: "integer", nullable: true),
				UserId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.userAddresses_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.addresses_userAddresses_AddressId_fkey",
					column: x => x.AddressId,
					principalTable: "auth.addresses",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.units_userAddresses_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.users_userAddresses_UserId_fkey",
					column: x => x.UserId,
					principalTable: "auth.users",
					principalColumn: "Id");
			});

		// DepartmentId points at auth.departments, the same table auth.users.DefaultDepartmentId
		// uses. Nothing in the schema requires a user's default department to also appear here.
		migrationBuilder.CreateTable(
			name: "auth.userDepartments",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				UserId = table.Column<int>(type: "integer", nullable: true),
				DepartmentId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.userDepartments_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.userDepartments_DepartmentId_fkey",
					column: x => x.DepartmentId,
					principalTable: "auth.departments",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.userDepartments_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.userDepartments_UserId_fkey",
					column: x => x.UserId,
					principalTable: "auth.users",
					principalColumn: "Id");
			});

		// The only one of these link tables whose key names use the "FK_" style. Deleting a group
		// with members fails, because GroupId does not cascade.
		migrationBuilder.CreateTable(
			name: "auth.userGroups",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				UserId = table.Column<int>(type: "integer", nullable: true),
				GroupId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.userGroups", x => x.Id);
				table.ForeignKey(
					name: "FK_auth.userGroups_auth.groups_GroupId",
					column: x => x.GroupId,
					principalTable: "auth.groups",
					principalColumn: "Id");
				table.ForeignKey(
					name: "FK_auth.userGroups_auth.units_UnitId",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
				table.ForeignKey(
					name: "FK_auth.userGroups_auth.users_UserId",
					column: x => x.UserId,
					principalTable: "auth.users",
					principalColumn: "Id");
			});

		// Deleting a module fails while userModules rows name it, even though auth.moduleUrlTags
		// rows for the same module would cascade.
		migrationBuilder.CreateTable(
			name: "auth.userModules",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				UserId = table.Column<int>(type: "integer", nullable: true),
				ModuleId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.userModules_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.userModules_ModuleId_fkey",
					column: x => x.ModuleId,
					principalTable: "auth.modules",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.userModules_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.userModules_UserId_fkey",
					column: x => x.UserId,
					principalTable: "auth.users",
					principalColumn: "Id");
			});

		// Like userDepartments, this sits beside auth.users.DefaultPositionId, and no constraint
		// keeps the two consistent.
		migrationBuilder.CreateTable(
			name: "auth.userPositions",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				UnitId = table.Column<int>(type: "integer", nullable: true),
				UserId = table.Column<int>(type: "integer", nullable: true),
				PositionId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth.userPositions_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.positions_userPositions_PositionId_fkey",
					column: x => x.PositionId,
					principalTable: "auth.positions",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.units_userPositions_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.users_userPositions_UserId_fkey",
					column: x => x.UserId,
					principalTable: "auth.users",
					principalColumn: "Id");
			});

		// IdReport is required and does not cascade. ConnectionString is limited to 1000
		// characters, and a longer string fails on insert.
		migrationBuilder.CreateTable(
			name: "auth.report.ReportConnectionString",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				IdReport = table.Column<int>(type: "integer", nullable: false),
				ConnectionString = table.Column<string>(type: "character varying(1000)", unicode: false, maxLength: 1000, nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth_report_ReportConnectionString_pkey", x => x.Id);
				// This constraint, named as it stands, binds IdReport to auth.report.Reports.
				// Later migrations must use this exact name.
				table.ForeignKey(
					name: "auth.report.ReportConnectionString_UnitId_fkey",
					column: x => x.IdReport,
					principalTable: "auth.report.Reports",
					principalColumn: "Id");
			});

		// Links a report to a module within a unit. All three keys are required and non-cascading.
		// Rows here cascade their auth.report.ReportPermissions rows when deleted.
		migrationBuilder.CreateTable(
			name: "auth.report.ReportModules",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				IdReport = table.Column<int>(type: "integer", nullable: false),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				IdModule = table.Column<int>(type: "integer", nullable: false)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth_report_ReportModules_pkey", x => x.Id);
				table.ForeignKey(
					name: "auth.report.ReportModules_IdModule_fkey",
					column: x => x.IdModule,
					principalTable: "auth.modules",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.report.ReportModules_IdReport_fkey",
					column: x => x.IdReport,
					principalTable: "auth.report.Reports",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.report.ReportModules_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// PermissionId is optional and points at the nomenclature table without cascade. IdReport,
		// UnitId and IdUser are required, so deleting a user listed here fails.
		migrationBuilder.CreateTable(
			name: "auth.report.ReportUsers",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				IdReport = table.Column<int>(type: "integer", nullable: false),
				UnitId = table.Column<int>(type: "integer", nullable: false),
				IdUser = table.Column<int>(type: "integer", nullable: false),
				PermissionId = table.Column<int>(type: "integer", nullable: true)
			},
			constraints: table =>
			{
				table.PrimaryKey("auth_report_ReportUsers_pkey", x => x.Id);
				table.ForeignKey(
					name: "FK_auth.report.ReportUsers_auth.report.ReportPermissionsNomenc~",
					column: x => x.PermissionId,
					principalTable: "auth.report.ReportPermissionsNomenclature",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.report.ReportUsers_IdReport_fkey",
					column: x => x.IdReport,
					principalTable: "auth.report.Reports",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.report.ReportUsers_IdUser_fkey",
					column: x => x.IdUser,
					principalTable: "auth.users",
					principalColumn: "Id");
				table.ForeignKey(
					name: "auth.report.ReportUsers_UnitId_fkey",
					column: x => x.UnitId,
					principalTable: "auth.units",
					principalColumn: "Id");
			});

		// Created last among the tables because it points at ReportModules, ReportUsers and the
		// nomenclature table. All three keys cascade, so removing any of those rows also removes
		// the permission rows that name it.
		migrationBuilder.CreateTable(
			name: "auth.report.ReportPermissions",
			columns: table => new
			{
				Id = table.Column<int>(type: "integer", nullable: false)
					.Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
				IdReportModule = table.Column<int>(type: "integer", nullable: false),
				IdReportUser = table.Column<int>(type: "integer", nullable: false),
				IdPermisionNom = table.Column<int>(type: "integer", nullable: false)
			},
			constraints: table =>
			{
				table.PrimaryKey("PK_auth.report.ReportPermissions", x => x.Id);
				table.ForeignKey(
					name: "FK_auth.report.ReportPermissions_auth.report.ReportModules_IdR~",
					column: x => x.IdReportModule,
					principalTable: "auth.report.ReportModules",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
				table.ForeignKey(
					name: "FK_auth.report.ReportPermissions_auth.report.ReportPermissions~",
					column: x => x.IdPermisionNom,
					principalTable: "auth.report.ReportPermissionsNomenclature",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
				table.ForeignKey(
					name: "FK_auth.report.ReportPermissions_auth.report.ReportUsers_IdRep~",
					column: x => x.IdReportUser,
					principalTable: "auth.report.ReportUsers",
					principalColumn: "Id",
					onDelete: ReferentialAction.Cascade);
			});

		// Indexes on foreign-key columns start here. PostgreSQL indexes the referenced primary key
		// but not the referencing column. Without these indexes, a join from parent to children,
		// or the check run when a parent row is deleted, would scan the whole dependent table.
		migrationBuilder.CreateIndex(
			name: "IX_auth.addresses_UnitId",
			table: "auth.addresses",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.administrativeCounties_UnitId",
			table: "auth.administrativeCounties",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.apiCredentials_ApiTypeId",
			table: "auth.apiCredentials",
			column: "ApiTypeId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.apiCredentials_BaseModuleId",
			table: "auth.apiCredentials",
			column: "BaseModuleId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.apiCredentials_UnitId",
			table: "auth.apiCredentials",
			column: "UnitId");

		// A unique index on Id beside the primary key on the same column, so a duplicate Id breaks
		// both.
		migrationBuilder.CreateIndex(
			name: "UQ__auth.api__3214EC06C4CA63DC",
			table: "auth.apiCredentials",
			column: "Id",
			unique: true);

		migrationBuilder.CreateIndex(
			name: "UQ__auth.api__3214EC0626E93D94",
			table: "auth.apiTypes",
			column: "Id",
			unique: true);

		migrationBuilder.CreateIndex(
			name: "IX_auth.bankAccounts_BankId",
			table: "auth.bankAccounts",
			column: "BankId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.bankAccounts_CompanyId",
			table: "auth.bankAccounts",
			column: "CompanyId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.bankAccounts_CurrencyId",
			table: "auth.bankAccounts",
			column: "CurrencyId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.bankAccounts_UnitId",
			table: "auth.bankAccounts",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.banks_AddressId",
			table: "auth.banks",
			column: "AddressId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.baseModulesTranslations_BaseModuleId",
			table: "auth.baseModulesTranslations",
			column: "BaseModuleId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.baseModulesTranslations_LanguageId",
			table: "auth.baseModulesTranslations",
			column: "LanguageId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.changePasswordPendingRequests_UserId",
			table: "auth.changePasswordPendingRequests",
			column: "UserId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.clientsOLD_CompanyId",
			table: "auth.clientsOLD",
			column: "CompanyId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.clientsOLD_LanguageId",
			table: "auth.clientsOLD",
			column: "LanguageId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.clientsOLD_PersonId",
			table: "auth.clientsOLD",
			column: "PersonId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.clientsOLD_UnitId",
			table: "auth.clientsOLD",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.commun.buildings_IdAddress",
			table: "auth.commun.buildings",
			column: "IdAddress");

		migrationBuilder.CreateIndex(
			name: "IX_auth.commun.buildings_UnitId",
			table: "auth.commun.buildings",
			column: "UnitId");

		// auth.companies.BankId is indexed here although no foreign key constrains it in this
		// migration, so the index speeds lookups but checks nothing.
		migrationBuilder.CreateIndex(
			name: "IX_auth.companies_BankId",
			table: "auth.companies",
			column: "BankId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.companies_UnitId",
			table: "auth.companies",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.companiesBankAccounts_BankAccountId",
			table: "auth.companiesBankAccounts",
			column: "BankAccountId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.companiesBankAccounts_CompanyId",
			table: "auth.companiesBankAccounts",
			column: "CompanyId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.companiesBankAccounts_UnitId",
			table: "auth.companiesBankAccounts",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.companyContactPerson_CompanyId",
			table: "auth.companyContactPerson",
			column: "CompanyId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.companyContactPerson_PersonId",
			table: "auth.companyContactPerson",
			column: "PersonId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.companyContactPerson_UnitId",
			table: "auth.companyContactPerson",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.companyLocations_AddressId",
			table: "auth.companyLocations",
			column: "AddressId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.companyLocations_CompanyId",
			table: "auth.companyLocations",
			column: "CompanyId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.companyLocations_UnitId",
			table: "auth.companyLocations",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.consumables_ProviderCompanyId",
			table: "auth.consumables",
			column: "ProviderCompanyId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.consumables_UnitId",
			table: "auth.consumables",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.departments_UnitId",
			table: "auth.departments",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.dynamic_report_TypeId",
			table: "auth.dynamic_report",
			column: "TypeId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.dynamic_report_UnitId",
			table: "auth.dynamic_report",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.dynamic_report_type_ParentId",
			table: "auth.dynamic_report_type",
			column: "ParentId");

		// Together with the LanguageId index below, each side of the cascading translation keys
		// can find its translation rows without a scan.
		migrationBuilder.CreateIndex(
			name: "IX_auth.dynamic_report_type_translation_DynamicReportTypeId",
			table: "auth.dynamic_report_type_translation",
			column: "DynamicReportTypeId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.dynamic_report_type_translation_LanguageId",
			table: "auth.dynamic_report_type_translation",
			column: "LanguageId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.groups_UnitId",
			table: "auth.groups",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.inventories_TypeId",
			table: "auth.inventories",
			column: "TypeId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.inventories_UnitId",
			table: "auth.inventories",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.inventoryAdministrators_InventoryId",
			table: "auth.inventoryAdministrators",
			column: "InventoryId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.inventoryAdministrators_PersonId",
			table: "auth.inventoryAdministrators",
			column: "PersonId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.inventoryAdministrators_UnitId",
			table: "auth.inventoryAdministrators",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.inventoryTypes_UnitId",
			table: "auth.inventoryTypes",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.modules_BaseModuleId",
			table: "auth.modules",
			column: "BaseModuleId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.modules_UnitId",
			table: "auth.modules",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.moduleTranslations_LanguageId",
			table: "auth.moduleTranslations",
			column: "LanguageId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.moduleTranslations_ModuleId",
			table: "auth.moduleTranslations",
			column: "ModuleId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.moduleUrlTags_ModuleId",
			table: "auth.moduleUrlTags",
			column: "ModuleId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.moduleUrlTags_UnitId",
			table: "auth.moduleUrlTags",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.moduleUrlTags_UserId",
			table: "auth.moduleUrlTags",
			column: "UserId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.NetopiaPaymentLog_IdNetopiaPayment",
			table: "auth.NetopiaPaymentLog",
			column: "IdNetopiaPayment");

		migrationBuilder.CreateIndex(
			name: "IX_auth.NetopiaPaymentPayer_IdNetopiaPayment",
			table: "auth.NetopiaPaymentPayer",
			column: "IdNetopiaPayment");

		migrationBuilder.CreateIndex(
			name: "IX_auth.NetopiaPaymentPayer_IdPerson",
			table: "auth.NetopiaPaymentPayer",
			column: "IdPerson");

		migrationBuilder.CreateIndex(
			name: "IX_auth.papers_TypeId",
			table: "auth.papers",
			column: "TypeId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.personAddresses_AddressId",
			table: "auth.personAddresses",
			column: "AddressId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.personAddresses_PersonId",
			table: "auth.personAddresses",
			column: "PersonId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.personAddresses_UnitId",
			table: "auth.personAddresses",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.persons_GenderId",
			table: "auth.persons",
			column: "GenderId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.persons_PaperId",
			table: "auth.persons",
			column: "PaperId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.persons_UnitId",
			table: "auth.persons",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.positions_UnitId",
			table: "auth.positions",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.refreshTokens_UnitId",
			table: "auth.refreshTokens",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.refreshTokens_UserId",
			table: "auth.refreshTokens",
			column: "UserId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.report.ReportConnectionString_IdReport",
			table: "auth.report.ReportConnectionString",
			column: "IdReport");

		migrationBuilder.CreateIndex(
			name: "IX_auth.report.ReportModules_IdModule",
			table: "auth.report.ReportModules",
			column: "IdModule");

		migrationBuilder.CreateIndex(
			name: "IX_auth.report.ReportModules_IdReport",
			table: "auth.report.ReportModules",
			column: "IdReport");

		migrationBuilder.CreateIndex(
			name: "IX_auth.report.ReportModules_UnitId",
			table: "auth.report.ReportModules",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.report.ReportPermissions_IdPermisionNom",
			table: "auth.report.ReportPermissions",
			column: "IdPermisionNom");

		migrationBuilder.CreateIndex(
			name: "IX_auth.report.ReportPermissions_IdReportModule",
			table: "auth.report.ReportPermissions",
			column: "IdReportModule");

		migrationBuilder.CreateIndex(
			name: "IX_auth.report.ReportPermissions_IdReportUser",
			table: "auth.report.ReportPermissions",
			column: "IdReportUser");

		migrationBuilder.CreateIndex(
			name: "IX_auth.report.Reports_IdReportType",
			table: "auth.report.Reports",
			column: "IdReportType");

		migrationBuilder.CreateIndex(
			name: "IX_auth.report.Reports_UnitId",
			table: "auth.report.Reports",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.report.ReportType_UnitId",
			table: "auth.report.ReportType",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.report.ReportUsers_IdReport",
			table: "auth.report.ReportUsers",
			column: "IdReport");

		migrationBuilder.CreateIndex(
			name: "IX_auth.report.ReportUsers_IdUser",
			table: "auth.report.ReportUsers",
			column: "IdUser");

		migrationBuilder.CreateIndex(
			name: "IX_auth.report.ReportUsers_PermissionId",
			table: "auth.report.ReportUsers",
			column: "PermissionId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.report.ReportUsers_UnitId",
			table: "auth.report.ReportUsers",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.rolePermissions_PermissionId",
			table: "auth.rolePermissions",
			column: "PermissionId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.rolePermissions_RoleId",
			table: "auth.rolePermissions",
			column: "RoleId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.storedJwts_UserId",
			table: "auth.storedJwts",
			column: "UserId");

		// The unique index on UnitId allows at most one configuration per unit: a second insert
		// for UnitId 7 fails with a unique violation. UnitId is non-null, so the rule that nulls
		// are exempt never applies here.
		migrationBuilder.CreateIndex(
			name: "UQ__auth.uni__44F5ECB4EC7A9B2C",
			table: "auth.unitConfigurations",
			column: "UnitId",
			unique: true);

		// Marked unique, so auth.unitExtraOptions keeps at most one row per unit. Together with
		// the cascading key, a unit's row is removed when the unit is deleted.
		migrationBuilder.CreateIndex(
			name: "IX_auth.unitExtraOptions_UnitId",
			table: "auth.unitExtraOptions",
			column: "UnitId",
			unique: true);

		migrationBuilder.CreateIndex(
			name: "IX_auth.units_CompanyId",
			table: "auth.units",
			column: "CompanyId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.units_LanguageId",
			table: "auth.units",
			column: "LanguageId");

		// ProvisioningKeyId is indexed without a foreign key, so the database accepts any integer
		// value or null in it.
		migrationBuilder.CreateIndex(
			name: "IX_auth.units_ProvisioningKeyId",
			table: "auth.units",
			column: "ProvisioningKeyId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userAddresses_AddressId",
			table: "auth.userAddresses",
			column: "AddressId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userAddresses_UnitId",
			table: "auth.userAddresses",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userAddresses_UserId",
			table: "auth.userAddresses",
			column: "UserId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userDepartments_DepartmentId",
			table: "auth.userDepartments",
			column: "DepartmentId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userDepartments_UnitId",
			table: "auth.userDepartments",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userDepartments_UserId",
			table: "auth.userDepartments",
			column: "UserId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userGroups_GroupId",
			table: "auth.userGroups",
			column: "GroupId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userGroups_UnitId",
			table: "auth.userGroups",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userGroups_UserId",
			table: "auth.userGroups",
			column: "UserId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userModules_ModuleId",
			table: "auth.userModules",
			column: "ModuleId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userModules_UnitId",
			table: "auth.userModules",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userModules_UserId",
			table: "auth.userModules",
			column: "UserId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userPositions_PositionId",
			table: "auth.userPositions",
			column: "PositionId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userPositions_UnitId",
			table: "auth.userPositions",
			column: "UnitId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userPositions_UserId",
			table: "auth.userPositions",
			column: "UserId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.userRole_RoleId",
			table: "auth.userRole",
			column: "RoleId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.users_DefaultDepartmentId",
			table: "auth.users",
			column: "DefaultDepartmentId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.users_DefaultPositionId",
			table: "auth.users",
			column: "DefaultPositionId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.users_LanguageId",
			table: "auth.users",
			column: "LanguageId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.users_PersonId",
			table: "auth.users",
			column: "PersonId");

		migrationBuilder.CreateIndex(
			name: "IX_auth.users_UnitId",
			table: "auth.users",
			column: "UnitId");

		// Unique on ClientId: two applications cannot share a client id, but any number may leave
		// it null.
		migrationBuilder.CreateIndex(
			name: "IX_OpenIddictApplications_ClientId",
			table: "OpenIddictApplications",
			column: "ClientId",
			unique: true);

		// A composite index led by ApplicationId. It serves filters on ApplicationId alone or on a
		// leading prefix such as ApplicationId plus Status, but not a filter on Subject alone.
		migrationBuilder.CreateIndex(
			name: "IX_OpenIddictAuthorizations_ApplicationId_Status_Subject_Type",
			table: "OpenIddictAuthorizations",
			columns: new[] { "ApplicationId", "Status", "Subject", "Type" });

		// Unique scope names. A null Name is exempt from the check, so several unnamed scopes are
		// accepted.
		migrationBuilder.CreateIndex(
			name: "IX_OpenIddictScopes_Name",
			table: "OpenIddictScopes",
			column: "Name",
			unique: true);

		// Same column order as the authorizations index, so the same prefix rule applies to token
		// lookups.
		migrationBuilder.CreateIndex(
			name: "IX_OpenIddictTokens_ApplicationId_Status_Subject_Type",
			table: "OpenIddictTokens",
			columns: new[] { "ApplicationId", "Status", "Subject", "Type" });

		// A separate index on AuthorizationId speeds the check PostgreSQL runs when an
		// authorization is deleted and its tokens must be looked up.
		migrationBuilder.CreateIndex(
			name: "IX_OpenIddictTokens_AuthorizationId",
			table: "OpenIddictTokens",
			column: "AuthorizationId");

		// Unique when set: a second token with the same ReferenceId is rejected, while tokens
		// without one are unrestricted.
		migrationBuilder.CreateIndex(
			name: "IX_OpenIddictTokens_ReferenceId",
			table: "OpenIddictTokens",
			column: "ReferenceId",
			unique: true);

		// These links come last because auth.addresses, auth.bankAccounts and auth.companies were
		// created before auth.units, and auth.bankAccounts before auth.companies. Adding a foreign
		// key to an existing table makes PostgreSQL check the rows already present, and these
		// tables were just created empty.
		migrationBuilder.AddForeignKey(
			name: "auth.addresses_UnitId_fkey",
			table: "auth.addresses",
			column: "UnitId",
			principalTable: "auth.units",
			principalColumn: "Id");

		// auth.companies exists now, so the auth.bankAccounts link deferred from its CreateTable
		// can be attached.
		migrationBuilder.AddForeignKey(
			name: "auth.bankAccounts_CompanyId_fkey",
			table: "auth.bankAccounts",
			column: "CompanyId",
			principalTable: "auth.companies",
			principalColumn: "Id");

		// This constraint, named as it stands, lies on auth.bankAccounts.UnitId. Down drops it by
		// the same name from that same table.
		migrationBuilder.AddForeignKey(
			name: "auth.banks_UnitId_fkey",
			table: "auth.bankAccounts",
			column: "UnitId",
			principalTable: "auth.units",
			principalColumn: "Id");

		// Closes the cycle between auth.companies and auth.units. auth.units.CompanyId was
		// declared inline, and this adds the reverse direction once both tables exist.
		migrationBuilder.AddForeignKey(
			name: "auth.companies_UnitId_fkey",
			table: "auth.companies",
			column: "UnitId",
			principalTable: "auth.units",
			principalColumn: "Id");
	}

	/// <summary>
	/// Reverses Up. PostgreSQL refuses to drop a table that another table's foreign key still
	/// references, and DropTable issues no CASCADE. So the forward-added keys and two keys of
	/// auth.bankAccounts are removed first, and tables then go from dependents to principals.
	/// Indexes and the remaining foreign keys vanish with their own tables, so no DropIndex calls
	/// are needed.
	/// </summary>
	protected override void Down(MigrationBuilder migrationBuilder)
	{
		// These three links into auth.units are removed here because auth.units is dropped further
		// down, while auth.addresses, auth.bankAccounts and auth.companies still exist.
		migrationBuilder.DropForeignKey(
						name: "auth.addresses_UnitId_fkey",
						table: "auth.addresses");

		migrationBuilder.DropForeignKey(
						name: "auth.banks_UnitId_fkey",
						table: "auth.bankAccounts");

		migrationBuilder.DropForeignKey(
						name: "auth.companies_UnitId_fkey",
						table: "auth.companies");

		// auth.banks and auth.companies are dropped before auth.bankAccounts below. Its keys into
		// them must go first, or those DROP TABLE statements would fail.
		migrationBuilder.DropForeignKey(
						name: "auth.bankAccounts_BankId_fkey",
						table: "auth.bankAccounts");

		migrationBuilder.DropForeignKey(
						name: "auth.bankAccounts_CompanyId_fkey",
						table: "auth.bankAccounts");

		// Tables that no foreign key in this schema references come first. Since none of them
		// points at another in this group, their order among themselves does not matter.
		migrationBuilder.DropTable(
						name: "auth.administrativeCounties");

		migrationBuilder.DropTable(
						name: "auth.apiCredentials");

		migrationBuilder.DropTable(
						name: "auth.baseModulesTranslations");

		migrationBuilder.DropTable(
						name: "auth.changePasswordPendingRequests");

		migrationBuilder.DropTable(
						name: "auth.clientsOLD");

		migrationBuilder.DropTable(
						name: "auth.commun.buildings");

		migrationBuilder.DropTable(
						name: "auth.commun.degreeRelationship");

		migrationBuilder.DropTable(
						name: "auth.companiesBankAccounts");

		migrationBuilder.DropTable(
						name: "auth.company_papers");

		migrationBuilder.DropTable(
						name: "auth.companyContactPerson");

		migrationBuilder.DropTable(
						name: "auth.companyLocations");

		migrationBuilder.DropTable(
						name: "auth.consumables");

		migrationBuilder.DropTable(
						name: "auth.dynamic_report");

		migrationBuilder.DropTable(
						name: "auth.dynamic_report_type_translation");

		migrationBuilder.DropTable(
						name: "auth.fcmServiceAccountCredentials");

		migrationBuilder.DropTable(
						name: "auth.inventoryAdministrators");

		migrationBuilder.DropTable(
						name: "auth.loginAttempts");

		migrationBuilder.DropTable(
						name: "auth.moduleTranslations");

		migrationBuilder.DropTable(
						name: "auth.moduleUrlTags");

		migrationBuilder.DropTable(
						name: "auth.NetopiaPaymentLog");

		migrationBuilder.DropTable(
						name: "auth.NetopiaPaymentPayer");

		migrationBuilder.DropTable(
						name: "auth.person_papers");

		migrationBuilder.DropTable(
						name: "auth.personAddresses");

		migrationBuilder.DropTable(
						name: "auth.razor_email_templates");

		migrationBuilder.DropTable(
						name: "auth.refreshTokens");

		migrationBuilder.DropTable(
						name: "auth.report.ReportConnectionString");

		migrationBuilder.DropTable(
						name: "auth.report.ReportPermissions");

		migrationBuilder.DropTable(
						name: "auth.rolePermissions");

		migrationBuilder.DropTable(
						name: "auth.storedJwts");

		migrationBuilder.DropTable(
						name: "auth.unitConfigurations");

		migrationBuilder.DropTable(
						name: "auth.unitExtraOptions");

		migrationBuilder.DropTable(
						name: "auth.userAddresses");

		migrationBuilder.DropTable(
						name: "auth.userDepartments");

		migrationBuilder.DropTable(
						name: "auth.userGroups");

		migrationBuilder.DropTable(
						name: "auth.userModules");

		migrationBuilder.DropTable(
						name: "auth.userPositions");

		migrationBuilder.DropTable(
						name: "auth.userRole");

		// These tables have no foreign keys at all, so dropping them never depends on another
		// drop.
		migrationBuilder.DropTable(
						name: "databasechangelog");

		migrationBuilder.DropTable(
						name: "databasechangeloglock");

		migrationBuilder.DropTable(
						name: "fk_auth_companies");

		migrationBuilder.DropTable(
						name: "fk_auth_modules");

		migrationBuilder.DropTable(
						name: "fk_auth_persons");

		migrationBuilder.DropTable(
						name: "fk_auth_units");

		migrationBuilder.DropTable(
						name: "OpenIddictScopes");

		// Tokens go before OpenIddictAuthorizations and OpenIddictApplications, since tokens
		// reference both.
		migrationBuilder.DropTable(
						name: "OpenIddictTokens");

		// auth.apiTypes can go now that auth.apiCredentials, its only dependent, is gone.
		migrationBuilder.DropTable(
						name: "auth.apiTypes");

		// Its translations and reports were dropped above, and the self reference on ParentId does
		// not block dropping the table itself.
		migrationBuilder.DropTable(
						name: "auth.dynamic_report_type");

		migrationBuilder.DropTable(
						name: "auth.inventories");

		migrationBuilder.DropTable(
						name: "auth.NetopiaPayment");

		// These two go after auth.report.ReportPermissions, which referenced both, and before
		// auth.report.Reports and the nomenclature table, which they reference.
		migrationBuilder.DropTable(
						name: "auth.report.ReportModules");

		migrationBuilder.DropTable(
						name: "auth.report.ReportUsers");

		migrationBuilder.DropTable(
						name: "auth.permissions");

		migrationBuilder.DropTable(
						name: "auth.groups");

		// Dropped after auth.rolePermissions and auth.userRole, the two tables that pointed at
		// roles.
		migrationBuilder.DropTable(
						name: "auth.roles");

		// Safe now that OpenIddictTokens, which referenced authorizations, has been dropped. The
		// applications table follows later.
		migrationBuilder.DropTable(
						name: "OpenIddictAuthorizations");

		migrationBuilder.DropTable(
						name: "auth.inventoryTypes");

		migrationBuilder.DropTable(
						name: "auth.modules");

		migrationBuilder.DropTable(
						name: "auth.report.Reports");

		// Every table that referenced auth.users, from refreshTokens to auth.report.ReportUsers,
		// is already gone by this point.
		migrationBuilder.DropTable(
						name: "auth.users");

		migrationBuilder.DropTable(
						name: "auth.report.ReportPermissionsNomenclature");

		migrationBuilder.DropTable(
						name: "OpenIddictApplications");

		migrationBuilder.DropTable(
						name: "auth.baseModules");

		migrationBuilder.DropTable(
						name: "auth.report.ReportType");

		// auth.users, auth.clientsOLD, the contact, address, payer and inventory tables that
		// pointed at persons are dropped above. auth.papers and auth.genders, which persons points
		// at, follow below.
		migrationBuilder.DropTable(
						name: "auth.persons");

		migrationBuilder.DropTable(
						name: "auth.departments");

		migrationBuilder.DropTable(
						name: "auth.positions");

		migrationBuilder.DropTable(
						name: "auth.genders");

		migrationBuilder.DropTable(
						name: "auth.papers");

		migrationBuilder.DropTable(
						name: "auth.paper_types");

		// auth.units goes once no inline key points at it any more and the three forward-added
		// keys are removed. auth.languages and auth.companies, which units references, are dropped
		// after it.
		migrationBuilder.DropTable(
						name: "auth.units");

		migrationBuilder.DropTable(
						name: "auth.languages");

		// auth.banks must precede auth.addresses because banks.AddressId references addresses. Its
		// own dependent key in auth.bankAccounts was dropped at the top of Down.
		migrationBuilder.DropTable(
						name: "auth.banks");

		migrationBuilder.DropTable(
						name: "auth.addresses");

		migrationBuilder.DropTable(
						name: "auth.companies");

		// auth.bankAccounts comes near the end because its inline keys point at auth.banks,
		// already dropped after its key was removed, and at auth.currency, which is dropped last.
		migrationBuilder.DropTable(
						name: "auth.bankAccounts");

		migrationBuilder.DropTable(
						name: "auth.currency");
	}
}
