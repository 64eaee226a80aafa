/*
 * Tests the Mongo log reader. Each test seeds a database of its own on the shared server with
 * LogObject documents, builds a TalviLixMongoLOGContext over that collection and checks what
 * GetLog returns for a LogFilter. Log dates each entry a chosen number of days back, so the tests
 * can tell today's entries from older ones. The last test checks that the context refuses a
 * configuration without the collection name.
 */
using MongoDB.Driver;
using TalviLix.Models.DbMongo;
using Xunit;

namespace TalviLix.Tests;

[Collection("mongo")]
public class LogTests(MongoServer server)
{
    /// <summary>
    /// The collection name given to the context and the one written to must both be "log", or
    /// GetLog reads an empty collection. A database name per test keeps one test's entries out of
    /// another's.
    /// </summary>
    private TalviLixMongoLOGContext Context(string database, params LogObject[] written)
    {
        var context = new TalviLixMongoLOGContext(server.Configuration(database, ("DB_MONGODB_TNTAUTHENTICATOR_LOG_COLLECTION_NAME", "log")));
        // the service's log writer stores LogObject documents in the collection
        new MongoClient(server.ConnectionString).GetDatabase(database).GetCollection<LogObject>("log").InsertMany(written);
        return context;
    }

    private static LogObject Log(string level, string message, long objectId, long userId, long payerId, string payerName,
        ActionLogType type, ActionLogLocation location, string path, int daysAgo = 0) =>
        new()
        {
            Date = DateTime.Now.AddDays(-daysAgo), Level = level, Message = message,
            Properties = new PropertiesLog
            {
                ObjectId = objectId, UserId = userId, PayerId = payerId, PayerName = payerName,
                ActionLogType = type.ToString(), ActionLogLocation = location.ToString(), CurrentPath = path
            }
        };

    [Fact]
    public void AnEmptyFilterReturnsTodaysEntries()
    {
        var today = Log("Information", "user logged in", 1, 2, 3, "Ana", ActionLogType.LOGIN, ActionLogLocation.USER, "/login");
        var context = Context("log_job", today, Log("Information", "older", 1, 2, 3, "Ana", ActionLogType.LOGIN, ActionLogLocation.USER, "/login", daysAgo: 2));

        // The entry from two days back must be left out, so a filter with no dates is expected to
        // cover today only.
        var read = Assert.Single(context.GetLog(new LogFilter()));
        Assert.Equal((today.Id, "user logged in", 2L, "LOGIN"), (read.Id, read.Message, read.Properties.UserId, read.Properties.ActionLogType));
    }

    [Fact]
    public void EachFilterNarrowsTheEntries()
    {
        var a = Log("Information", "invoice sent", 10, 20, 30, "Ion Popescu", ActionLogType.INVOICE, ActionLogLocation.EFACTURA, "/invoices");
        var b = Log("Error", "export failed", 11, 21, 31, "Maria", ActionLogType.EXPORT, ActionLogLocation.ANAF, "/export");
        var old = Log("Error", "old", 12, 22, 32, "Old", ActionLogType.EXPORT, ActionLogLocation.ANAF, "/export", daysAgo: 5);
        (a.Properties.UserName, b.Properties.UserName) = ("ion.popescu", "maria");
        var context = Context("log_filters", a, b, old);

        // Sorting the Ids lets a result with several entries compare equal whatever order the
        // reader returns them in.
        string[] Ids(LogFilter f) => context.GetLog(f).Select(l => l.Id).Order().ToArray();

        Assert.Equal([a.Id], Ids(new LogFilter { ObjectIds = [10] }));
        // old is also an Error, an EXPORT and on /export, yet only b is expected here and below.
        // With no dates set, the five-day-old entry falls outside the window.
        Assert.Equal([b.Id], Ids(new LogFilter { Lavels = ["Error"] }));
        Assert.Equal([a.Id], Ids(new LogFilter { UserIds = [20] }));
        Assert.Equal([b.Id], Ids(new LogFilter { ActionLogTypes = [ActionLogType.EXPORT] }));
        Assert.Equal([a.Id], Ids(new LogFilter { ActionLogLocations = [ActionLogLocation.EFACTURA] }));
        Assert.Equal([b.Id], Ids(new LogFilter { CurrentPaths = ["/export"] }));
        Assert.Equal([a.Id, b.Id], Ids(new LogFilter { PayerIds = [30, 31] }));
        // Text filters match part of a value: "Popescu" in "Ion Popescu", "failed" in "export
        // failed", "popescu" in "ion.popescu".
        Assert.Equal([a.Id], Ids(new LogFilter { PeyerName = "Popescu" }));
        Assert.Equal([b.Id], Ids(new LogFilter { Message = "failed" }));
        Assert.Equal([a.Id], Ids(new LogFilter { UserName = "popescu" }));
        // Six to four days back is a window that holds only old, which is five days back.
        Assert.Equal([old.Id], Ids(new LogFilter { StartDate = DateTime.Now.AddDays(-6), StopDate = DateTime.Now.AddDays(-4) }));
        // a has ObjectId 10 but is Information, so an empty result shows that filters combine and
        // each one must hold.
        Assert.Empty(Ids(new LogFilter { ObjectIds = [10], Lavels = ["Error"] }));
    }

    [Fact]
    public void AMissingSettingIsRefused()
    {
        var error = Assert.Throws<InvalidOperationException>(() => new TalviLixMongoLOGContext(server.Configuration("log_setup")));
        Assert.StartsWith("Mongo log collection name is missing.", error.Message);
    }
}
