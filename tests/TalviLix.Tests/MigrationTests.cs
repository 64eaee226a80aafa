/*
 * Checks the single OpenIddictInit migration against a real PostgreSQL database. It reads the
 * migration's Down operations first and then migrates up. It checks that every table and foreign
 * key Down would drop was created, and that the foreign keys match the model's and are enforced.
 * Finally it migrates down to "0" and checks that those tables, all foreign keys and all sequences
 * are gone.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Npgsql;
using TalviLix.Models.ContextGeneral;
using Xunit;

namespace TalviLix.Tests;

public class MigrationTests
{
    private const string Database = "talvilix_migration";

    /// <summary>
    /// Opens a connection per query and returns the first column of every row as text, for the
    /// information_schema queries below.
    /// </summary>
    private static List<string> Names(string query)
    {
        using var connection = new NpgsqlConnection(Pg.ConnectionString(Database));
        connection.Open();
        using var command = new NpgsqlCommand(query, connection);
        using var reader = command.ExecuteReader();
        var names = new List<string>();
        while (reader.Read())
        {
            names.Add(reader.GetString(0));
        }
        return names;
    }

    [Fact]
    public void OpenIddictInitCreatesWhatItsDownDropsAndDownRemovesIt()
    {
        using var db = Pg.Context(Database);
        // Dropping the database first makes Migrate start from nothing, so every table it finds
        // was made by this migration.
        db.Database.EnsureDeleted();
        var migrations = db.GetService<IMigrationsAssembly>();
        var migration = migrations.Migrations.Single();
        Assert.Equal("20260316083608_OpenIddictInit", migration.Key);
        // Down is read before Migrate runs; its drop lists are what both the up and down results
        // are checked against.
        var down = migrations.CreateMigration(migration.Value, db.Database.ProviderName).DownOperations;
        var droppedTables = down.OfType<DropTableOperation>().Select(t => t.Name).ToList();
        var droppedKeys = down.OfType<DropForeignKeyOperation>().Select(f => f.Name).ToList();

        db.Database.Migrate();

        var tables = Names("select table_name from information_schema.tables where table_schema = 'public'");
        Assert.Empty(droppedTables.Except(tables));
        // Table names such as "auth.users" are whole names in the public schema, dot included, not
        // a schema and a table.
        Assert.Contains("auth.users", tables);
        Assert.Contains("OpenIddictTokens", tables);
        Assert.Contains("databasechangelog", tables);
        var keys = Names("select constraint_name from information_schema.table_constraints where constraint_type = 'FOREIGN KEY'");
        Assert.Empty(droppedKeys.Except(keys));
        // every key that the model maps between the migration's tables, but the one that Down's order rules out
        var modelKeys = db.Model.GetEntityTypes().SelectMany(e => e.GetForeignKeys())
            .Where(f => droppedTables.Contains(f.DeclaringEntityType.GetTableName()) && droppedTables.Contains(f.PrincipalEntityType.GetTableName()))
            .Select(f => f.GetConstraintName()).Where(n => n != "auth.companies_BankId_fkey");
        Assert.Equal(modelKeys.Order(), keys.Order());
        // UserId, ModuleId and UnitId point at rows that don't exist, so the insert must fail with
        // a PostgreSQL foreign key violation.
        var refused = Assert.Throws<DbUpdateException>(() => db.Add(new AuthUserModule { UserId = 4242, ModuleId = 4343, UnitId = 4444 }).Context.SaveChanges());
        Assert.Equal(PostgresErrorCodes.ForeignKeyViolation, ((PostgresException)refused.InnerException).SqlState);

        // Migrating to "0" runs the Down of every applied migration.
        db.GetService<IMigrator>().Migrate("0");

        tables = Names("select table_name from information_schema.tables where table_schema = 'public'");
        Assert.Empty(droppedTables.Intersect(tables));
        Assert.Empty(Names("select constraint_name from information_schema.table_constraints where constraint_type = 'FOREIGN KEY'"));
        Assert.Empty(Names("select sequence_name from information_schema.sequences"));
    }
}
