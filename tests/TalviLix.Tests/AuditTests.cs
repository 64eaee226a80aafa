/*
 * Checks the audit interceptor against a database: which saves produce rows in AuthAuditLogs, how
 * each row's source fields come from an AuditScope or a registered IAuditContextProvider, how
 * snapshots mask, list and trim values, and that a failed save leaves no rows. Each test builds
 * its context through Fresh and reads the log back with AsNoTracking after its saves.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using TalviLix.Audit;
using TalviLix.Models.ContextGeneral;
using Xunit;

namespace TalviLix.Tests;

public class AuditTests
{
    /// <summary>
    /// Fixed source used when no AuditScope is open; the second test expects exactly these values
    /// in its rows.
    /// </summary>
    private sealed class Provider : IAuditContextProvider
    {
        public AuditSource Current { get; } = new(UserId: 9, UnitId: 8, SourceApp: "Api-1", Channel: AuditChannels.Api, Reason: "from provider");
    }

    /// <summary>
    /// Builds the interceptor over a service provider that has Provider registered only when asked,
    /// and hands it with the database name to Pg.Fresh.
    /// </summary>
    private static PELVAVIOAuthenticatorPGSQLContext Fresh(string database, bool withProvider = false)
    {
        var services = new ServiceCollection();
        if (withProvider)
        {
            services.AddSingleton<IAuditContextProvider, Provider>();
        }
        return Pg.Fresh(database, new AuditSaveChangesInterceptor(services.BuildServiceProvider()));
    }

    [Fact]
    public void InsertUpdateAndDeleteOfAUserAreAudited()
    {
        using var db = Fresh("talvilix_audit");
        var user = new AuthUser { UserName = "ana", Password = "hash", Salt = [1, 2] };
        using (AuditScope.Begin(new AuditSource(UserId: 1, UnitId: 2, SourceApp: "Authenticator", Channel: AuditChannels.InProcess, RequestPath: "/users", Reason: "Insert User")))
        {
            db.AuthUsers.Add(user);
            db.SaveChanges();
            user.UserName = "ana2";
            db.SaveChanges();
            db.AuthUsers.Remove(user);
            db.SaveChanges();
        }

        var rows = db.AuthAuditLogs.AsNoTracking().OrderBy(r => r.Id).ToList();
        Assert.Equal(["Insert", "Update", "Delete"], rows.Select(r => r.Action));
        Assert.All(rows, r => Assert.Equal(user.Id.ToString(), r.EntityId));
        Assert.All(rows, r => Assert.Equal(("AuthUser", 1, 2, "Authenticator", "InProcess", "/users", "Insert User"),
            (r.EntityType, r.UserId, r.UnitId, r.SourceApp, r.SourceChannel, r.RequestPath, r.Reason)));

        // The insert snapshot masks Password and Salt as "***", keeps an unset SecretKey2Fa as an
        // explicit null, and has no old values.
        var inserted = JObject.Parse(rows[0].NewValues);
        Assert.Equal("ana", (string)inserted["UserName"]);
        Assert.Equal("***", (string)inserted["Password"]);
        Assert.Equal("***", (string)inserted["Salt"]);
        Assert.Equal(JTokenType.Null, inserted["SecretKey2Fa"].Type);
        Assert.Null(rows[0].OldValues);

        // An update lists only the changed column and holds both its old and new value; the delete
        // keeps the last state as old values and no new ones.
        Assert.Equal("[\"UserName\"]", rows[1].ChangedColumns);
        Assert.Equal("ana", (string)JObject.Parse(rows[1].OldValues)["UserName"]);
        Assert.Equal("ana2", (string)JObject.Parse(rows[1].NewValues)["UserName"]);

        Assert.Equal("ana2", (string)JObject.Parse(rows[2].OldValues)["UserName"]);
        Assert.Null(rows[2].NewValues);
    }

    [Fact]
    public void SourceParentsUnitAndLengthsComeFromTheirPlaces()
    {
        using var db = Fresh("talvilix_audit_source", withProvider: true);
        var unit = new AuthUnit { Uniqueidentifier = "u" };
        var user = new AuthUser { UserName = "ana", Unit = unit };
        // AddRange also inserts the unit and the module, yet only two rows appear: one for the
        // user and one for the link.
        db.AddRange(user, new AuthUserModule { User = user, Unit = unit, Module = new AuthModule { Name = "m" } });
        db.SaveChanges();

        var rows = db.AuthAuditLogs.AsNoTracking().ToList();
        Assert.Equal(2, rows.Count);
        // With no scope open every row takes the provider's values, and EntityUnitId is the id the
        // unit got on save.
        Assert.All(rows, r => Assert.Equal((9, 8, "Api-1", "from provider", unit.Id), (r.UserId, r.UnitId, r.SourceApp, r.Reason, r.EntityUnitId)));
        var link = rows.Single(r => r.EntityType == "AuthUserModule");
        // The link names its user as a parent in a JSON array with the key as a string; the user
        // has no parents, so the column stays null.
        Assert.Equal($"[{{\"Name\":\"AuthUser\",\"Value\":\"{user.Id}\"}}]", link.Parents);
        Assert.Null(rows.Single(r => r.EntityType == "AuthUser").Parents);

        // An open scope wins over the provider, so UserId is null because the scope sets none; the
        // 600-character reason is cut to 500 and the 30-character channel to 20.
        using (AuditScope.Begin(new AuditSource(Reason: new string('r', 600), Channel: new string('c', 30))))
        {
            user.EmailAddress = "ana@example.org";
            db.SaveChanges();
        }
        var update = db.AuthAuditLogs.AsNoTracking().Single(r => r.Action == "Update");
        Assert.Equal((500, 20, (int?)null), (update.Reason.Length, update.SourceChannel.Length, update.UserId));
        Assert.Equal("[\"EmailAddress\"]", update.ChangedColumns);
    }

    [Fact]
    public void OnlyRealChangesOfAuditedEntitiesAreWritten()
    {
        using var db = Fresh("talvilix_audit_skip");
        var user = new AuthUser { UserName = "ana" };
        db.AuthUsers.Add(user);
        db.SaveChanges();

        // Flagging a property modified without changing its value, and inserting an
        // AuthDepartment, add no row; the first insert was logged with neither scope nor provider.
        db.Entry(user).Property(u => u.UserName).IsModified = true;
        db.AuthDepartments.Add(new AuthDepartment { Name = "not audited" });
        db.SaveChanges();

        Assert.Equal(["Insert"], db.AuthAuditLogs.Select(r => r.Action).ToList());
    }

    [Fact]
    public void AFailedSaveLeavesNoAuditRowsAndTheContextUsable()
    {
        using var db = Fresh("talvilix_audit_fail");
        db.AuthUsers.Add(new AuthUser { Id = 5, UserName = "first" });
        db.SaveChanges();
        db.ChangeTracker.Clear();

        // Reusing Id 5 makes the save fail; detaching the entry lets the next save of an address
        // go through and be audited.
        var duplicate = new AuthUser { Id = 5, UserName = "duplicate" };
        db.AuthUsers.Add(duplicate);
        Assert.Throws<DbUpdateException>(() => db.SaveChanges());
        db.Entry(duplicate).State = EntityState.Detached;

        db.AuthAddresses.Add(new AuthAddress { Street = "after" });
        db.SaveChanges();

        // The insert's own audit row can't be written: the insert is rolled back and stays to be saved.
        db.Database.ExecuteSqlRaw("ALTER TABLE \"AuthAuditLogs\" RENAME TO \"AuthAuditLogsAway\"");
        var second = new AuthUser { UserName = "second" };
        db.AuthUsers.Add(second);
        Assert.Throws<DbUpdateException>(() => db.SaveChanges());
        db.Database.ExecuteSqlRaw("ALTER TABLE \"AuthAuditLogsAway\" RENAME TO \"AuthAuditLogs\"");
        // The failed save left the user Added, so saving again once the table is back inserts it
        // together with its audit row.
        Assert.Equal(EntityState.Added, db.Entry(second).State);
        db.SaveChanges();

        // The duplicate left no audit row, and the user whose log write failed was inserted only
        // once.
        Assert.Equal(["AuthUser", "AuthAddress", "AuthUser"], db.AuthAuditLogs.OrderBy(r => r.Id).Select(r => r.EntityType).ToList());
        Assert.Equal(["first", "second"], db.AuthUsers.OrderBy(u => u.UserName).Select(u => u.UserName).ToList());
        Assert.Equal(second.Id.ToString(), db.AuthAuditLogs.OrderBy(r => r.Id).Last().EntityId);
    }
}
