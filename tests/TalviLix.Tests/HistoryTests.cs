/*
 * Runs TalviLixMongoHISTORYContext against the MongoDB server of the shared mongo collection
 * fixture, each test in its own database: entries are added and read back, filters narrow
 * GetHistorys, unknown ids and a missing collection setting are handled, and the expected indexes
 * exist.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using TalviLix.Models.DbMongo;
using Xunit;

namespace TalviLix.Tests;

[Collection("mongo")]
public class HistoryTests(MongoServer server)
{
    /// <summary>
    /// Builds the context from the server's settings for the database plus the history collection
    /// name.
    /// </summary>
    private TalviLixMongoHISTORYContext Context(string database) =>
        new(server.Configuration(database, ("DB_MONGODB_TNTAUTHENTICATOR_HISTORY_COLLECTION_NAME", "history")));

    /// <summary>
    /// Direct driver access to the same collection, for inserting an entry with a chosen Date and
    /// for listing indexes.
    /// </summary>
    private IMongoCollection<HistoryObject> Collection(string database) =>
        new MongoClient(server.ConnectionString).GetDatabase(database).GetCollection<HistoryObject>("history");

    [Fact]
    public void AddedEntriesAreReadBackByFilterAndById()
    {
        var history = Context("history_job");
        var first = history.AddHistory(new HistoryObject { OldId = 1, NewId = 2, UserId = 7, Message = "asset edited", ActionHistoryType = ActionHistoryType.EDIT, OldObject = new { Name = "old" } });
        var second = history.AddHistory(new HistoryObject { OldId = 3, NewId = 4, Message = "asset added", ActionHistoryType = ActionHistoryType.ADD });

        // A null filter returns every entry; AddHistory returns the string id that GetHistory
        // takes.
        Assert.Equal([first, second], history.GetHistorys(null).Select(h => h.Id).Order());
        var read = history.GetHistory(first);
        Assert.Equal(("asset edited", 7L, DateTime.Now.Date), (read.Message, read.UserId, read.Date.ToLocalTime().Date));
        // OldObject is stored as its JSON text, and Date holds today's date though none was given.
        Assert.Equal("{\"Name\":\"old\"}", read.OldObject);
        Assert.Null(read.NewObject);
    }

    [Fact]
    public void FiltersNarrowTheEntries()
    {
        var history = Context("history_filters");
        var a = history.AddHistory(new HistoryObject { OldId = 10, NewId = 11, Message = "lamp (2) moved", ActionHistoryType = ActionHistoryType.EDIT, ActionHistoryObjectType = ActionHistoryObjectType.ASSET });
        var b = history.AddHistory(new HistoryObject { OldId = 20, NewId = 21, Message = "lamp deleted", ActionHistoryType = ActionHistoryType.DELETE, ActionHistoryObjectType = ActionHistoryObjectType.ASSETCLASSIFICATION });
        var old = new HistoryObject { OldId = 30, Date = DateTime.Now.AddDays(-3), Message = "old" };
        Collection("history_filters").InsertOne(old);

        string[] Ids(HistoryFilter f) => history.GetHistorys(f).Select(h => h.Id).Order().ToArray();

        // Ids matches either OldId or NewId: 10 is a's old id, 11 a's new id and 20 b's old id.
        Assert.Equal([a], Ids(new HistoryFilter { Ids = [10] }));
        Assert.Equal([a, b], Ids(new HistoryFilter { Ids = [11, 20] }));
        Assert.Equal([b], Ids(new HistoryFilter { ActionHistoryTypes = [ActionHistoryType.DELETE] }));
        Assert.Equal([a], Ids(new HistoryFilter { ActionHistoryObjectTypes = [ActionHistoryObjectType.ASSET] }));
        Assert.Equal([a], Ids(new HistoryFilter { Message = "(2)" }));
        // Filters combine: id 10 with type ADD matches nothing, since a is an EDIT.
        Assert.Empty(Ids(new HistoryFilter { Ids = [10], ActionHistoryTypes = [ActionHistoryType.ADD] }));
        // The entry written three days back is the only one inside a window from four to two days
        // ago.
        Assert.Equal([old.Id], Ids(new HistoryFilter { StartDate = DateTime.Now.AddDays(-4), StopDate = DateTime.Now.AddDays(-2) }));
    }

    [Fact]
    public void UnknownIdsAndMissingSettingsAreHandled()
    {
        var history = Context("history_setup");
        // An unknown id returns an object with a null Id rather than null.
        Assert.Null(history.GetHistory(ObjectId.GenerateNewId().ToString()).Id);
        var indexes = Collection("history_setup").Indexes.List().ToList().Select(i => i["name"].AsString);
        Assert.Equal(["_id_", "ActionHistoryObjectType_1", "ActionHistoryType_1", "CurrentPath_1", "NewId_1", "OldId_1", "UserId_1"], indexes.Order());

        // Without a collection name setting the constructor throws.
        var error = Assert.Throws<InvalidOperationException>(() => new TalviLixMongoHISTORYContext(server.Configuration("history_setup")));
        Assert.StartsWith("Mongo history collection name is missing.", error.Message);
    }
}
