/*
 * Checks the SQL Server context in two ways. Its generated create script must hold the expected
 * tables, columns and keys. The same model, created on an in-memory SQLite database, must also
 * take the seed data and let the seeded admin log in.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using TalviLix.Models;
using TalviLix.Models.ContextGeneral;
using TalviLix.Services;
using Xunit;

namespace TalviLix.Tests;

// SQL Server can't run here: its DDL comes from GenerateCreateScript, and SQLite stands in for the server.
public class SqlServerContextTests
{
    [Fact]
    public void CreateScriptHasTheSqlServerTables()
    {
        // GenerateCreateScript works from the model alone, so this connection string is never
        // opened.
        using var db = new PELVAVIOAuthenticatorMSSQLContext(new DbContextOptionsBuilder<PELVAVIOAuthenticatorMSSQLContext>()
            .UseSqlServer("Server=127.0.0.1;Database=none").Options);

        var script = db.Database.GenerateCreateScript();

        Assert.Contains("CREATE TABLE [auth.users]", script);
        Assert.Contains("CREATE TABLE [DATABASECHANGELOG]", script);
        Assert.Contains("CREATE TABLE [auth.clients]", script);
        Assert.Contains("[RequestDateTime] datetime NOT NULL", script);
        Assert.Contains("[Salt] varbinary(16) NULL", script);
        Assert.Contains("CREATE TABLE [AuthAuditLogs]", script);
        Assert.Contains("CREATE TABLE [OpenIddictTokens]", script);
        Assert.Contains("CONSTRAINT [PK_AuthRazorEmailTemplates] PRIMARY KEY ([LanguageId], [Name])", script);
        // Databasechangelog is the only entity type allowed to have no primary key.
        Assert.All(db.Model.GetEntityTypes().Where(e => e.FindPrimaryKey() is null), e => Assert.Equal(typeof(Databasechangelog), e.ClrType));
    }

    [Fact]
    public async Task SeedsAndLogsInOnSqlite()
    {
        // An in-memory SQLite database lives only as long as its connection. The connection is
        // therefore opened here and passed to the context, instead of a connection string.
        using var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        using var db = new PELVAVIOAuthenticatorMSSQLContext(new DbContextOptionsBuilder<PELVAVIOAuthenticatorMSSQLContext>()
            .UseSqlite(connection).Options);
        db.Database.EnsureCreated();

        // The assertions expect Insert's result to hold entries naming each seeded set with a
        // count, such as "AuthUsers 1".
        var added = DataInit.Insert(db);

        Assert.Contains("AuthUsers 1", added);
        Assert.Contains("AuthRazorTemplates NewAccount 1", added);
        Assert.Equal(108, db.AuthDynamicReportTypes.Count());
        var admin = await new HashingPassword(db).UserVerifyUsernameOrEmail(
            new AuthenticateRequestForDB { UsernameOrEmail = "office@vendor.example", Password = "CHANGE_ME_ADMIN_PASSWORD", CIF = "12345678" });
        Assert.Equal("PELVAVIOAdmin", admin.UserName);
    }
}
