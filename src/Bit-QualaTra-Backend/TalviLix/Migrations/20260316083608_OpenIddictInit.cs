using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using TalviLix.Models.ContextGeneral;

#nullable disable

namespace TalviLix.Migrations;

[DbContext(typeof(PELVAVIOAuthenticatorPGSQLContext))]
[Migration("20260316083608_OpenIddictInit")]
public partial class OpenIddictInit : Migration
{
	protected override void Up(MigrationBuilder migrationBuilder)
	{
	}

	protected override void Down(MigrationBuilder migrationBuilder)
	{
		migrationBuilder.DropForeignKey(
						name: "auth.addresses_UnitId_fkey",
						table: "auth.addresses");

		migrationBuilder.DropForeignKey(
						name: "auth.banks_UnitId_fkey",
						table: "auth.bankAccounts");

		migrationBuilder.DropForeignKey(
						name: "auth.companies_UnitId_fkey",
						table: "auth.companies");

		migrationBuilder.DropForeignKey(
						name: "auth.bankAccounts_BankId_fkey",
						table: "auth.bankAccounts");

		migrationBuilder.DropForeignKey(
						name: "auth.bankAccounts_CompanyId_fkey",
						table: "auth.bankAccounts");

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

		migrationBuilder.DropTable(
						name: "OpenIddictTokens");

		migrationBuilder.DropTable(
						name: "auth.apiTypes");

		migrationBuilder.DropTable(
						name: "auth.dynamic_report_type");

		migrationBuilder.DropTable(
						name: "auth.inventories");

		migrationBuilder.DropTable(
						name: "auth.NetopiaPayment");

		migrationBuilder.DropTable(
						name: "auth.report.ReportModules");

		migrationBuilder.DropTable(
						name: "auth.report.ReportUsers");

		migrationBuilder.DropTable(
						name: "auth.permissions");

		migrationBuilder.DropTable(
						name: "auth.groups");

		migrationBuilder.DropTable(
						name: "auth.roles");

		migrationBuilder.DropTable(
						name: "OpenIddictAuthorizations");

		migrationBuilder.DropTable(
						name: "auth.inventoryTypes");

		migrationBuilder.DropTable(
						name: "auth.modules");

		migrationBuilder.DropTable(
						name: "auth.report.Reports");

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

		migrationBuilder.DropTable(
						name: "auth.units");

		migrationBuilder.DropTable(
						name: "auth.languages");

		migrationBuilder.DropTable(
						name: "auth.banks");

		migrationBuilder.DropTable(
						name: "auth.addresses");

		migrationBuilder.DropTable(
						name: "auth.companies");

		migrationBuilder.DropTable(
						name: "auth.bankAccounts");

		migrationBuilder.DropTable(
						name: "auth.currency");
	}
}
