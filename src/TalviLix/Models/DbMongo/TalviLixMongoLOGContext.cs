/*
 * Connects to a MongoDB log database and reads filtered log entries from it. The constructor
 * resolves the connection string, database and collection name, and throws when any of them is
 * blank. It then creates the collection if it is absent and makes sure five indexes exist,
 * blocking on each step. The database handle and collection name are then shared by every call,
 * and GetLog combines a LogFilter into one query over LogObject documents.
 */
using Microsoft.Extensions.Configuration;
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace TalviLix.Models.DbMongo;
public class TalviLixMongoLOGContext
{
    /// <summary>
    /// Set once in the constructor and never reassigned; every method reaches the collection
    /// through it.
    /// </summary>
    private readonly IMongoDatabase? Instance;
    private string? logCollectionName;
    private string? logDataBaseName;

    public TalviLixMongoLOGContext(IConfiguration configuration)
    {
        IConfigurationSection appSettings = configuration.GetSection("AppSettings");
        // Keys are tried in order and the first non-null result wins, and each key is looked up at
        // the configuration root before AppSettings. A blank AppSettings value is not null, so it
        // ends the chain and leads to the exception below.
        string? connectionString = ResolveSetting(configuration, appSettings, "DB_MONGODB_TNTAUTHENTICATOR_CONNECTION_STRING")
            ?? ResolveSetting(configuration, appSettings, "DatabaseSettingsMongo:ConnectionStringMongo")
            ?? ResolveSetting(configuration, appSettings, "LOGConnectionStringMongo");
        logDataBaseName = ResolveSetting(configuration, appSettings, "DB_MONGODB_TNTAUTHENTICATOR_DATABASE_NAME")
            ?? ResolveSetting(configuration, appSettings, "DatabaseSettingsMongo:DatabaseNameMongo")
            ?? ResolveSetting(configuration, appSettings, "LOGDataBaseName");
        logCollectionName = ResolveSetting(configuration, appSettings, "DB_MONGODB_TNTAUTHENTICATOR_LOG_COLLECTION_NAME")
            ?? ResolveSetting(configuration, appSettings, "LOGColectionName");

        if (string.IsNullOrWhiteSpace(connectionString))
        {
            throw new InvalidOperationException("Mongo log connection string is missing. Set DB_MONGODB_TNTAUTHENTICATOR_CONNECTION_STRING or AppSettings:DatabaseSettingsMongo:ConnectionStringMongo.");
        }

        if (string.IsNullOrWhiteSpace(logDataBaseName))
        {
            throw new InvalidOperationException("Mongo log database name is missing. Set DB_MONGODB_TNTAUTHENTICATOR_DATABASE_NAME or AppSettings:DatabaseSettingsMongo:DatabaseNameMongo.");
        }

        if (string.IsNullOrWhiteSpace(logCollectionName))
        {
            throw new InvalidOperationException("Mongo log collection name is missing. Set DB_MONGODB_TNTAUTHENTICATOR_LOG_COLLECTION_NAME or AppSettings:LOGColectionName.");
        }

        MongoClient client = new MongoClient(connectionString);
        Instance = client.GetDatabase(logDataBaseName);

        // The constructor cannot await, so the code blocks on Result and Wait. A server error
        // therefore surfaces here as an AggregateException.
        if (!CollectionExistsAsync(logCollectionName).Result)
        {
            Instance.CreateCollection(logCollectionName);
        }

        CreateIndexAsync().Wait();
    }

    /// <summary>
    /// Returns the root value when it is non-blank, otherwise the AppSettings value under the same
    /// key, which may be null or blank.
    /// </summary>
    private static string? ResolveSetting(IConfiguration configuration, IConfigurationSection appSettings, string key)
    {
        string? environmentValue = configuration[key];
        if (!string.IsNullOrWhiteSpace(environmentValue))
        {
            return environmentValue;
        }

        return appSettings[key];
    }

    /// <summary>
    /// Asks the server for collections whose name matches exactly, and reports whether the cursor
    /// yields any.
    /// </summary>
    private async Task<bool> CollectionExistsAsync(string collectionName)
    {
        BsonDocument filter = new BsonDocument("name", collectionName);
        IAsyncCursor<BsonDocument> cursor = await Instance.ListCollectionsAsync(new ListCollectionsOptions { Filter = filter });
        return await cursor.AnyAsync();
    }

    /// <summary>
    /// Creates an ascending single-field index on Level and on the ObjectId, PayerId,
    /// ActionLogLocation and ActionLogType fields under Properties. Requesting an index that
    /// already exists with the same keys adds no duplicate, so repeated starts leave the index set
    /// unchanged.
    /// </summary>
    private async Task CreateIndexAsync()
    {
        IMongoCollection<LogObject> collection = Instance.GetCollection<LogObject>(logCollectionName);
        IndexKeysDefinition<LogObject> indexKeysLevel = Builders<LogObject>.IndexKeys.Ascending(x => x.Level);
        IndexKeysDefinition<LogObject> indexKeysObjectId = Builders<LogObject>.IndexKeys.Ascending(x => x.Properties!.ObjectId);
        IndexKeysDefinition<LogObject> indexKeysPayerId = Builders<LogObject>.IndexKeys.Ascending(x => x.Properties!.PayerId);
        IndexKeysDefinition<LogObject> indexKeysActionLogLocation = Builders<LogObject>.IndexKeys.Ascending(x => x.Properties!.ActionLogLocation);
        IndexKeysDefinition<LogObject> indexKeysActionLogType = Builders<LogObject>.IndexKeys.Ascending(x => x.Properties!.ActionLogType);
        await collection.Indexes.CreateOneAsync(new CreateIndexModel<LogObject>(indexKeysLevel));
        await collection.Indexes.CreateOneAsync(new CreateIndexModel<LogObject>(indexKeysObjectId));
        await collection.Indexes.CreateOneAsync(new CreateIndexModel<LogObject>(indexKeysPayerId));
        await collection.Indexes.CreateOneAsync(new CreateIndexModel<LogObject>(indexKeysActionLogLocation));
        await collection.Indexes.CreateOneAsync(new CreateIndexModel<LogObject>(indexKeysActionLogType));
    }

    public List<LogObject> GetLog(LogFilter f)
    {
        var collection = Instance.GetCollection<LogObject>(logCollectionName);
        // Defaults are written into the caller's own filter, so after the call its nulls are
        // replaced by empty values and dates.
        if (f == null) f = new LogFilter();
        // Uses the local clock, so a call at 15:30 queries from today 00:00 up to, but not
        // including, the next midnight.
        if (f.StartDate == null) f.StartDate = DateTime.Now.Date;
        if (f.StopDate == null) f.StopDate = DateTime.Now.Date.AddDays(1);
        if (f.ObjectIds == null) f.ObjectIds = new List<long>();
        if (f.UserIds == null) f.UserIds = new List<long>();
        if (f.PayerIds == null) f.PayerIds = new List<long>();
        if (f.Lavels == null) f.Lavels = new List<string>();
        if (f.CurrentPaths == null) f.CurrentPaths = new List<string>();
        if (f.ActionLogTypes == null) f.ActionLogTypes = new List<ActionLogType>();
        if (f.ActionLogLocations == null) f.ActionLogLocations = new List<ActionLogLocation>();
        if (f.Message == null) f.Message = "";
        if (f.UserName == null) f.UserName = "";
        if (f.PeyerName == null) f.PeyerName = "";

        // These expressions never read x, so each is a constant test on the filter. When a
        // criterion is empty, its test is true for every document and lets the paired Or match
        // everything. Without it, an In over an empty list would match nothing, and a regex would
        // exclude entries that lack the field.
        Expression<Func<LogObject, bool>> eq0 = x => f.ObjectIds.Count() == 0;
        Expression<Func<LogObject, bool>> eq1 = x => f.Lavels.Count == 0;
        Expression<Func<LogObject, bool>> eq2 = x => f.UserIds.Count == 0;
        Expression<Func<LogObject, bool>> eq3 = x => f.ActionLogLocations.Count == 0;
        Expression<Func<LogObject, bool>> eq4 = x => f.ActionLogTypes.Count == 0;
        Expression<Func<LogObject, bool>> eq5 = x => f.CurrentPaths.Count == 0;
        Expression<Func<LogObject, bool>> eq6 = x => f.PayerIds.Count == 0;
        Expression<Func<LogObject, bool>> eq7 = x => f.PeyerName.Length == 0;
        Expression<Func<LogObject, bool>> eq8 = x => f.Message.Length == 0;
        Expression<Func<LogObject, bool>> eq9 = x => f.UserName.Length == 0;


        // All clauses must hold. Enums are compared by name, so ActionLogType.EXPORT becomes
        // "EXPORT". Text fields become case-sensitive substring regexes that are not escaped, so
        // '.' or '(' in the input act as pattern syntax. With ObjectIds [5, 7] and nothing else
        // set, only today's entries whose Properties.ObjectId is 5 or 7 are returned.
        var filter = Builders<LogObject>.Filter.And(
                Builders<LogObject>.Filter.Or(Builders<LogObject>.Filter.In(x => x.Properties.ObjectId, f.ObjectIds), eq0),
                Builders<LogObject>.Filter.Or(Builders<LogObject>.Filter.In(x => x.Level, f.Lavels), eq1),
                Builders<LogObject>.Filter.Or(Builders<LogObject>.Filter.In(x => x.Properties.UserId, f.UserIds), eq2),
                Builders<LogObject>.Filter.Or(Builders<LogObject>.Filter.In(x => x.Properties.ActionLogLocation, f.ActionLogLocations.Select(x => x.ToString())), eq3),
                Builders<LogObject>.Filter.Or(Builders<LogObject>.Filter.In(x => x.Properties.ActionLogType, f.ActionLogTypes.Select(x => x.ToString())), eq4),
                Builders<LogObject>.Filter.Or(Builders<LogObject>.Filter.In(x => x.Properties.CurrentPath, f.CurrentPaths), eq5),
                Builders<LogObject>.Filter.Or(Builders<LogObject>.Filter.In(x => x.Properties.PayerId, f.PayerIds), eq6),
                Builders<LogObject>.Filter.Or(Builders<LogObject>.Filter.Regex("Properties.PayerName", new BsonRegularExpression(".*" + f.PeyerName + ".*")), eq7),
                Builders<LogObject>.Filter.Or(Builders<LogObject>.Filter.Regex("Message", new BsonRegularExpression(".*" + f.Message + ".*")), eq8),
                Builders<LogObject>.Filter.Or(Builders<LogObject>.Filter.Regex("Properties.UserName", new BsonRegularExpression(".*" + f.UserName + ".*")), eq9),
                Builders<LogObject>.Filter.Gte(x => x.Date, f.StartDate),
                Builders<LogObject>.Filter.Lt(x => x.Date, f.StopDate)
            );


        // Loads every match into one list; no sort, skip or limit is applied here.
        return collection.Find(filter).ToList();
    }
}
