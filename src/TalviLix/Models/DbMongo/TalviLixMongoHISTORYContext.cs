/*
 * Stores and queries audit-history records in one MongoDB collection. The constructor reads the
 * connection string, database name and collection name from configuration, throws if any of them
 * is blank, creates the collection if needed and ensures its indexes before any other method runs.
 * AddHistory stamps each record with the local time and turns its old and new payloads into JSON
 * text. GetHistorys builds one filter from a HistoryFilter whose empty parts impose no condition,
 * and GetHistory fetches a single record by its id.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace TalviLix.Models.DbMongo
{
    public class TalviLixMongoHISTORYContext
    {
        /// <summary>
        /// Database handle that every method reads its collection from; it is set once in the
        /// constructor.
        /// </summary>
        IMongoDatabase Instance;
        /// <summary>
        /// Both names are validated as non-blank in the constructor, so later methods use them
        /// without checking.
        /// </summary>
        string historyCollectionName, historyDataBaseName;

        /// <summary>
        /// Blocks on the async existence check and index creation, so building this object waits on
        /// the database and fails if the server cannot be reached.
        /// </summary>
        public TalviLixMongoHISTORYContext(Microsoft.Extensions.Configuration.IConfiguration configuration)
        {
            var appSettings = configuration.GetSection("AppSettings");

            // Each candidate key is tried in order and the first non-null result wins. A key that
            // is present but empty in AppSettings returns "" rather than null, which stops the
            // chain there; the blank checks below then throw.
            string connectionStringMongo = ResolveSetting(configuration, appSettings, "DB_MONGODB_TNTAUTHENTICATOR_CONNECTION_STRING")
                ?? ResolveSetting(configuration, appSettings, "DatabaseSettingsMongo:ConnectionStringMongo")
                ?? ResolveSetting(configuration, appSettings, "HISTORYConnectionStringMongo")
                ?? ResolveSetting(configuration, appSettings, "LOGConnectionStringMongo");

            historyDataBaseName = ResolveSetting(configuration, appSettings, "DB_MONGODB_TNTAUTHENTICATOR_DATABASE_NAME")
                ?? ResolveSetting(configuration, appSettings, "DatabaseSettingsMongo:DatabaseNameMongo")
                ?? ResolveSetting(configuration, appSettings, "HISTTORYDataBaseNameMongo");

            historyCollectionName = ResolveSetting(configuration, appSettings, "DB_MONGODB_TNTAUTHENTICATOR_HISTORY_COLLECTION_NAME")
                ?? ResolveSetting(configuration, appSettings, "HISTTORYColectionName");

            if (string.IsNullOrWhiteSpace(connectionStringMongo))
            {
                throw new InvalidOperationException("Mongo history connection string is missing. Set DB_MONGODB_TNTAUTHENTICATOR_CONNECTION_STRING or AppSettings:DatabaseSettingsMongo:ConnectionStringMongo.");
            }

            if (string.IsNullOrWhiteSpace(historyDataBaseName))
            {
                throw new InvalidOperationException("Mongo history database name is missing. Set DB_MONGODB_TNTAUTHENTICATOR_DATABASE_NAME or AppSettings:DatabaseSettingsMongo:DatabaseNameMongo.");
            }

            if (string.IsNullOrWhiteSpace(historyCollectionName))
            {
                throw new InvalidOperationException("Mongo history collection name is missing. Set DB_MONGODB_TNTAUTHENTICATOR_HISTORY_COLLECTION_NAME or AppSettings:HISTTORYColectionName.");
            }

            var client = new MongoClient(connectionStringMongo);
            Instance = client.GetDatabase(historyDataBaseName);
            // Creates the collection only when no collection with that name exists.
            if (!CollectionExistsAsync(historyCollectionName).Result)
            {
                Instance.CreateCollection(historyCollectionName);
            }
            // Runs every time the context is built; asking MongoDB to create an index that already
            // exists with the same keys leaves it unchanged.
            CreateIndexAsync().Wait();
        }

        /// <summary>
        /// A non-blank top-level key such as an environment variable wins. Otherwise the same key
        /// is looked up under AppSettings, which can yield null when that key is absent too.
        /// </summary>
        private static string ResolveSetting(Microsoft.Extensions.Configuration.IConfiguration configuration, Microsoft.Extensions.Configuration.IConfigurationSection appSettings, string key)
        {
            if (string.IsNullOrWhiteSpace(configuration[key]) == false)
            {
                return configuration[key];
            }

            return appSettings[key];
        }

        public async Task<bool> CollectionExistsAsync(string collectionName)
        {
            // listCollections is restricted to the exact name, so any returned entry means the
            // collection exists.
            var filter = new BsonDocument("name", collectionName);
            var options = new ListCollectionsOptions { Filter = filter };
            var collections = await Instance.ListCollectionsAsync(options);
            return await collections.AnyAsync();
        }

        /// <summary>
        /// Builds six separate single-field ascending indexes, one for each field that GetHistorys
        /// filters on or that identifies a record.
        /// </summary>
        async Task CreateIndexAsync()
        {
            var connection = Instance.GetCollection<HistoryObject>(historyCollectionName);
            var indexKeysUserId = Builders<HistoryObject>.IndexKeys.Ascending(_ => _.UserId);
            var indexKeysOldId = Builders<HistoryObject>.IndexKeys.Ascending(_ => _.OldId);
            var indexKeysActionHistoryObjectType = Builders<HistoryObject>.IndexKeys.Ascending(_ => _.ActionHistoryObjectType);
            var indexKeysActionHistoryType = Builders<HistoryObject>.IndexKeys.Ascending(_ => _.ActionHistoryType);
            var indexKeysCurrentPath = Builders<HistoryObject>.IndexKeys.Ascending(_ => _.CurrentPath);
            var indexKeysNewId = Builders<HistoryObject>.IndexKeys.Ascending(_ => _.NewId);

            await connection.Indexes.CreateOneAsync(new CreateIndexModel<HistoryObject>(indexKeysUserId, null));
            await connection.Indexes.CreateOneAsync(new CreateIndexModel<HistoryObject>(indexKeysOldId, null));
            await connection.Indexes.CreateOneAsync(new CreateIndexModel<HistoryObject>(indexKeysActionHistoryObjectType, null));
            await connection.Indexes.CreateOneAsync(new CreateIndexModel<HistoryObject>(indexKeysActionHistoryType, null));
            await connection.Indexes.CreateOneAsync(new CreateIndexModel<HistoryObject>(indexKeysCurrentPath, null));
            await connection.Indexes.CreateOneAsync(new CreateIndexModel<HistoryObject>(indexKeysNewId, null));
        }

        public string AddHistory(HistoryObject history)
        {
            var connection = Instance.GetCollection<HistoryObject>(historyCollectionName);
            // Overwrites any caller-supplied date with the server's local time, which is the field
            // that GetHistorys' date range tests.
            history.Date = DateTime.Now;
            // The payload is replaced by its JSON string, so it is stored as text and comes back
            // as a string, not as the original object.
            if (history.OldObject != null) { history.OldObject = JsonConvert.SerializeObject(history.OldObject); }
            if (history.NewObject != null) { history.NewObject = JsonConvert.SerializeObject(history.NewObject); }
            connection.InsertOne(history);
            return history.Id;
        }

        public List<HistoryObject> GetHistorys(HistoryFilter f)
        {
            var connection = Instance.GetCollection<HistoryObject>(historyCollectionName);
            // Missing filter parts are filled in place, so the caller's HistoryFilter object is
            // changed.
            if (f == null) { f = new HistoryFilter(); }
            // With no dates given, the range is local midnight today up to, but not including,
            // midnight tomorrow. A record at 23:59 today matches; one at 00:00 tomorrow does not.
            if (f.StartDate == null) { f.StartDate = DateTime.Now.Date; }
            if (f.StopDate == null) { f.StopDate = DateTime.Now.Date.AddDays(1); }
            if (f.Ids == null) { f.Ids = new List<long>(); }
            if (f.ActionHistoryObjectTypes == null) { f.ActionHistoryObjectTypes = new List<ActionHistoryObjectType>(); }
            if (f.ActionHistoryTypes == null) { f.ActionHistoryTypes = new List<ActionHistoryType>(); }
            if (f.Message == null) { f.Message = ""; }
            // These expressions ignore the record and test only the filter's own list or message.
            // When that part is empty, each Or below can hold through this term alone.
            System.Linq.Expressions.Expression<Func<HistoryObject, bool>> a = x => f.Ids.Count() == 0;
            System.Linq.Expressions.Expression<Func<HistoryObject, bool>> b = x => f.ActionHistoryObjectTypes.Count == 0;
            System.Linq.Expressions.Expression<Func<HistoryObject, bool>> c = x => f.ActionHistoryTypes.Count == 0;
            System.Linq.Expressions.Expression<Func<HistoryObject, bool>> c1 = x => f.Message.Length == 0;

            var filter = Builders<HistoryObject>.Filter;
            // A record must pass every clause. For example, Ids {5} matches a record whose OldId
            // or NewId is 5.
            var builder = filter.And(
                filter.Or(filter.In(x => x.OldId, f.Ids), filter.In(x => x.NewId, f.Ids), a),
                filter.Or(filter.In(x => x.ActionHistoryObjectType, f.ActionHistoryObjectTypes), b),
                filter.Or(filter.In(x => x.ActionHistoryType, f.ActionHistoryTypes), c),
                filter.Or(filter.Regex("Message", new BsonRegularExpression(".*" + Regex.Escape(f.Message) + ".*")), c1),
                filter.Gte(x => x.Date, f.StartDate),
                filter.Lt(x => x.Date, f.StopDate)
                );
            return connection.Find(builder).ToList();
        }
        public HistoryObject GetHistory(string bsonId)
        {
            var connection = Instance.GetCollection<HistoryObject>(historyCollectionName);
            // Never returns null: an unknown id yields a new, empty HistoryObject.
            return connection.Find(x => x.Id == bsonId).ToList().FirstOrDefault() ?? new HistoryObject();
        }
    }

    /// <summary>
    /// Only holds the MongoClient it is given, in a public field.
    /// </summary>
    public class PELVAVIOAuthenticatorMongoClient
    {
        public MongoClient _client;
        public PELVAVIOAuthenticatorMongoClient(MongoClient client)
        {
            _client = client;
        }
    }
}
