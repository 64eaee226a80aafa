using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Tests;

// PostgreSQL on this machine; each test class passes a database name of its own.
public static class Pg
{
    /// <summary>
    /// TALVILIX_TEST_PG replaces host and credentials, and the database name is always appended
    /// last.
    /// </summary>
    public static string ConnectionString(string database) =>
        (Environment.GetEnvironmentVariable("TALVILIX_TEST_PG")
         ?? "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres") + ";Database=" + database;

    public static PELVAVIOAuthenticatorPGSQLContext Context(string database, params IInterceptor[] interceptors) =>
        new(new DbContextOptionsBuilder<PELVAVIOAuthenticatorPGSQLContext>()
            .UseNpgsql(ConnectionString(database))
            .AddInterceptors(interceptors)
            .Options);

    // A new, empty database with the context's schema.
    public static PELVAVIOAuthenticatorPGSQLContext Fresh(string database, params IInterceptor[] interceptors)
    {
        var db = Context(database, interceptors);
        // EnsureCreated does nothing on an existing database, so it is deleted first to get the
        // current model's schema.
        db.Database.EnsureDeleted();
        db.Database.EnsureCreated();
        return db;
    }
}
