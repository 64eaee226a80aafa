/*
 * Seeds a new database with DataInit and checks what it reports, that a second run adds nothing,
 * that the seeded admin can log in, and that rows written later get ids past the seeded ones.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using Npgsql;
using TalviLix.Models;
using TalviLix.Models.ContextGeneral;
using TalviLix.Services;
using Xunit;

namespace TalviLix.Tests;

public class DataInitTests
{
    /// <summary>
    /// Password the seeded PELVAVIOAdmin account logs in with.
    /// </summary>
    private const string AdminPassword = "CHANGE_ME_ADMIN_PASSWORD";

    [Fact]
    public async Task SeedsOnceAndTheAdminLogsIn()
    {
        using var db = Pg.Fresh("talvilix_datainit");

        // Insert returns one text entry per added item, such as "AuthUsers 1", or six entries
        // starting with "AuthLanguages ".
        var added = DataInit.Insert(db);

        Assert.Contains("AuthUsers 1", added);
        Assert.Equal(6, added.Count(x => x.StartsWith("AuthLanguages ")));
        Assert.Contains("AuthModuleTranslation 1", added);
        Assert.Contains("AuthModuleTranslation 6", added);
        Assert.Contains("AuthRazorTemplates ResetPassword 3", added);
        Assert.Equal(108, db.AuthDynamicReportTypes.Count());
        Assert.Equal(4, db.AuthRazorEmailTemplates.Count());
        Assert.Equal("12345678", db.AuthCompanies.Single().Cif);

        // A second run on the seeded database finds everything present and returns an empty list.
        Assert.Empty(DataInit.Insert(db));
        Assert.Single(db.AuthUsers);

        var admin = await new HashingPassword(db).UserVerifyUsernameOrEmail(
            new AuthenticateRequestForDB { UsernameOrEmail = "PELVAVIOAdmin", Password = AdminPassword, CIF = "12345678" });
        Assert.NotNull(admin);
        Assert.Equal(1, admin.Id);
        Assert.NotEqual(AdminPassword, admin.Password);
    }

    [Fact]
    public void AFailedSeedingThrows()
    {
        using var db = Pg.Context("talvilix_datainit_noschema");
        db.Database.EnsureDeleted();
        // The database is dropped and created again without tables, so seeding fails with
        // PostgreSQL's undefined-table state 42P01 and the exception escapes Insert.
        db.GetService<IRelationalDatabaseCreator>().Create();

        Assert.Equal("42P01", Assert.Throws<PostgresException>(() => DataInit.Insert(db)).SqlState);
    }

    [Fact]
    public async Task WritesAfterSeedingGetNewIds()
    {
        using var db = Pg.Fresh("talvilix_datainit_after");
        DataInit.Insert(db);

        var user = await new HashingPassword(db).CreateUser(
            new AuthUser { UnitId = 1, PersonId = 1, UserName = "second", Password = "secret" });
        var unit = new AuthUnit { Uniqueidentifier = "second", Company = new AuthCompany { Name = "Second" } };
        db.AuthUnits.Add(unit);
        db.AuthPersons.Add(new AuthPerson { FirstName = "Second", Unit = unit });
        db.SaveChanges();

        // Each table's next id is 2, so keys generated after seeding don't collide with the seeded
        // row 1.
        Assert.Equal(2, user.Id);
        Assert.Equal(2, unit.Id);
        Assert.Equal(2, unit.CompanyId);
        Assert.Equal(2, db.AuthUsers.Count());
    }
}
