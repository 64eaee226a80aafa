// MongoStandIn: a stand-in for a MongoDB server, used because no MongoDB server can be installed on
// this machine. It keeps all data in memory (gone when the process ends) and speaks MongoDB's wire
// protocol on 127.0.0.1: OP_MSG, plus OP_QUERY/OP_REPLY for the driver's legacy first handshake.
// It answers only the commands that the project's two Mongo contexts (history and log) need when
// driven by MongoDB.Driver 3.14: the handshake, collection and index management, insert, delete,
// find/getMore, count and a small aggregate (what CountDocuments sends). Every reply is computed from
// the request and the stored data; filters are evaluated for real by Matcher.cs.
//
// Usage: dotnet run --project stubs/MongoStandIn -- [port]      (port defaults to 27017)
// Prints "MongoStandIn listening on 127.0.0.1:<port>" once it accepts connections, then serves until killed.

using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace MongoStandIn;

public static class Program
{
    public static async Task Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 27017;
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"MongoStandIn listening on 127.0.0.1:{port}");
        var server = new Server();
        while (true)
        {
            TcpClient client = await listener.AcceptTcpClientAsync();
            _ = Task.Run(() => server.ServeConnectionAsync(client));
        }
    }
}

/// <summary>A command failure, sent back as { ok: 0, errmsg, code, codeName } like the real server does.</summary>
public sealed class CommandException(int code, string codeName, string message) : Exception(message)
{
    public int Code { get; } = code;
    public string CodeName { get; } = codeName;

    public static CommandException BadValue(string message) => new(2, "BadValue", message);
}

public sealed class Server
{
    private const int OpReply = 1, OpQuery = 2004, OpMsg = 2013;
    private const int MaxBsonObjectSize = 16 * 1024 * 1024, MaxMessageSizeBytes = 48_000_000, MaxWriteBatchSize = 100_000;
    private const int DefaultBatchSize = 101;
    private const uint ChecksumPresent = 1, MoreToCome = 2;

    private sealed class Collection
    {
        public readonly List<BsonDocument> Documents = new();
        public readonly List<BsonDocument> Indexes = new() { IndexSpec(new BsonDocument("_id", 1), "_id_") };
    }

    private sealed record Cursor(string Ns, List<BsonDocument> Documents)
    {
        public int Position;
    }

    private readonly object gate = new();                                      // guards everything below
    private readonly Dictionary<string, Collection> collections = new();       // key: "database.collection"
    private readonly Dictionary<long, Cursor> cursors = new();
    private long lastCursorId;
    private int lastConnectionId, lastRequestId;

    public async Task ServeConnectionAsync(TcpClient client)
    {
        int connectionId = Interlocked.Increment(ref lastConnectionId);
        using (client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                var header = new byte[16];
                while (await stream.ReadAtLeastAsync(header, 16, throwOnEndOfStream: false) == 16)
                {
                    int length = BinaryPrimitives.ReadInt32LittleEndian(header);
                    int requestId = BinaryPrimitives.ReadInt32LittleEndian(header.AsSpan(4));
                    int opCode = BinaryPrimitives.ReadInt32LittleEndian(header.AsSpan(12));
                    if (length < 16 || length > MaxMessageSizeBytes) return;
                    var body = new byte[length - 16];
                    if (await stream.ReadAtLeastAsync(body, body.Length, throwOnEndOfStream: false) != body.Length) return;
                    byte[] reply = opCode switch
                    {
                        OpMsg => HandleMsg(body, requestId, connectionId),
                        OpQuery => HandleQuery(body, requestId, connectionId),
                        _ => throw new InvalidDataException($"unsupported opcode {opCode}"),
                    };
                    if (reply != null) await stream.WriteAsync(reply);
                }
            }
            catch (Exception e) when (e is not OutOfMemoryException)
            {
                if (e is not IOException) Console.Error.WriteLine($"MongoStandIn: connection {connectionId} closed: {e.Message}");
            }
        }
    }

    // OP_MSG: uint32 flagBits, then sections (kind 0: the command body; kind 1: a named document sequence), optional checksum.
    private byte[] HandleMsg(byte[] body, int requestId, int connectionId)
    {
        uint flags = BinaryPrimitives.ReadUInt32LittleEndian(body);
        // The OP_MSG checksum is skipped over but never verified, unlike the MongoDB server, which
        // rejects a message whose CRC-32C checksum does not match.
        int end = (flags & ChecksumPresent) != 0 ? body.Length - 4 : body.Length;
        BsonDocument command = null;
        var sequences = new List<(string Name, BsonArray Documents)>();
        int pos = 4;
        while (pos < end)
        {
            byte kind = body[pos++];
            int size = Int32At(body, pos);
            if (kind == 0)
            {
                command = ReadDocument(body, pos, size);
            }
            else if (kind == 1)
            {
                int nul = Array.IndexOf(body, (byte)0, pos + 4);
                var documents = new BsonArray();
                for (int at = nul + 1; at < pos + size; at += Int32At(body, at)) documents.Add(ReadDocument(body, at, Int32At(body, at)));
                sequences.Add((Encoding.UTF8.GetString(body, pos + 4, nul - pos - 4), documents));
            }
            else throw new InvalidDataException($"unknown OP_MSG section kind {kind}");
            pos += size;
        }
        if (command == null) throw new InvalidDataException("OP_MSG without a body section");
        foreach (var (name, documents) in sequences) command[name] = documents;

        BsonDocument response = Execute(command, command.GetValue("$db", "admin").AsString, connectionId);
        if ((flags & MoreToCome) != 0) return null; // the client asked for no reply (unacknowledged write)
        byte[] document = response.ToBson();
        var reply = new byte[16 + 4 + 1 + document.Length]; // header, flagBits = 0, section kind 0, body
        WriteHeader(reply, requestId, OpMsg);
        document.CopyTo(reply, 21);
        return reply;
    }

    // OP_QUERY (only for commands on "<db>.$cmd"): int32 flags, cstring collection, int32 skip, int32 return, query document.
    private byte[] HandleQuery(byte[] body, int requestId, int connectionId)
    {
        int nul = Array.IndexOf(body, (byte)0, 4);
        string fullName = Encoding.UTF8.GetString(body, 4, nul - 4);
        int pos = nul + 1 + 8;
        BsonDocument query = ReadDocument(body, pos, Int32At(body, pos));
        if (query.TryGetValue("$query", out BsonValue wrapped)) query = wrapped.AsBsonDocument;
        BsonDocument response = fullName.EndsWith(".$cmd")
            ? Execute(query, fullName[..fullName.IndexOf('.')], connectionId)
            : Error(new CommandException(352, "UnsupportedOpQueryCommand", $"OP_QUERY is only supported for commands, not for '{fullName}'"));
        byte[] document = response.ToBson();
        var reply = new byte[16 + 20 + document.Length]; // header, responseFlags, cursorID, startingFrom, numberReturned
        WriteHeader(reply, requestId, OpReply);
        BinaryPrimitives.WriteInt32LittleEndian(reply.AsSpan(32), 1);
        document.CopyTo(reply, 36);
        return reply;
    }

    private void WriteHeader(byte[] message, int responseTo, int opCode)
    {
        BinaryPrimitives.WriteInt32LittleEndian(message, message.Length);
        BinaryPrimitives.WriteInt32LittleEndian(message.AsSpan(4), Interlocked.Increment(ref lastRequestId));
        BinaryPrimitives.WriteInt32LittleEndian(message.AsSpan(8), responseTo);
        BinaryPrimitives.WriteInt32LittleEndian(message.AsSpan(12), opCode);
    }

    private static int Int32At(byte[] buffer, int offset) => BinaryPrimitives.ReadInt32LittleEndian(buffer.AsSpan(offset));

    private static BsonDocument ReadDocument(byte[] buffer, int offset, int size) =>
        BsonSerializer.Deserialize<BsonDocument>(new MemoryStream(buffer, offset, size, writable: false));

    private static BsonDocument Error(CommandException e) =>
        new() { { "ok", 0.0 }, { "errmsg", e.Message }, { "code", e.Code }, { "codeName", e.CodeName } };

    private BsonDocument Execute(BsonDocument command, string db, int connectionId)
    {
        string name = command.ElementCount > 0 ? command.GetElement(0).Name : "";
        try
        {
            lock (gate)
            {
                return name switch
                {
                    "hello" or "isMaster" or "ismaster" => Hello(command, name, connectionId),
                    "ping" or "buildInfo" or "buildinfo" or "endSessions" or "getLastError" or "getlasterror" => new BsonDocument("ok", 1.0),
                    "listCollections" => ListCollections(command, db),
                    "create" => Create(command, db),
                    "drop" => Drop(command, db),
                    "dropDatabase" => DropDatabase(db),
                    "createIndexes" => CreateIndexes(command, db),
                    "listIndexes" => ListIndexes(command, db),
                    "insert" => Insert(command, db),
                    "delete" => Delete(command, db),
                    "find" => Find(command, db),
                    "getMore" => GetMore(command),
                    "killCursors" => KillCursors(command),
                    "count" => Count(command, db),
                    "aggregate" => Aggregate(command, db),
                    _ => throw new CommandException(59, "CommandNotFound", $"no such command: '{name}'"),
                };
            }
        }
        catch (CommandException e)
        {
            return Error(e);
        }
        catch (Exception e) when (e is not OutOfMemoryException)
        {
            return Error(new CommandException(1, "InternalError", $"MongoStandIn could not run '{name}': {e.Message}"));
        }
    }

    private static BsonDocument Hello(BsonDocument command, string name, int connectionId)
    {
        // No topologyVersion is advertised, so the driver polls with plain hello commands instead of streaming.
        var reply = new BsonDocument();
        if (command.GetValue("helloOk", false).ToBoolean()) reply["helloOk"] = true;
        reply[name == "hello" ? "isWritablePrimary" : "ismaster"] = true;
        return reply.AddRange(new BsonDocument
        {
            { "maxBsonObjectSize", MaxBsonObjectSize }, { "maxMessageSizeBytes", MaxMessageSizeBytes },
            { "maxWriteBatchSize", MaxWriteBatchSize }, { "localTime", DateTime.UtcNow },
            { "logicalSessionTimeoutMinutes", 30 }, { "connectionId", connectionId },
            { "minWireVersion", 0 }, { "maxWireVersion", 21 }, { "readOnly", false }, { "ok", 1.0 },
        });
    }

    private BsonDocument ListCollections(BsonDocument command, string db)
    {
        BsonDocument filter = FilterOf(command, "filter");
        bool nameOnly = command.GetValue("nameOnly", false).ToBoolean();
        var infos = new List<BsonDocument>();
        foreach (var (ns, collection) in collections.Where(c => c.Key.StartsWith(db + ".")).OrderBy(c => c.Key, StringComparer.Ordinal))
        {
            var info = new BsonDocument { { "name", ns[(db.Length + 1)..] }, { "type", "collection" } };
            if (!nameOnly)
                info.Add("options", new BsonDocument()).Add("info", new BsonDocument("readOnly", false)).Add("idIndex", collection.Indexes[0]);
            if (Matcher.Matches(info, filter)) infos.Add(info);
        }
        return CursorReply(db + ".$cmd.listCollections", infos, CursorBatchSize(command));
    }

    private BsonDocument Create(BsonDocument command, string db)
    {
        string ns = Namespace(command, db);
        if (collections.ContainsKey(ns)) throw new CommandException(48, "NamespaceExists", $"Collection {ns} already exists.");
        // Options in the create command, such as capped, size or validator, are ignored here and
        // the collection is always a plain one, whereas the MongoDB server applies them.
        collections[ns] = new Collection();
        return new BsonDocument("ok", 1.0);
    }

    private BsonDocument Drop(BsonDocument command, string db)
    {
        string ns = Namespace(command, db);
        var reply = new BsonDocument();
        if (collections.Remove(ns, out Collection dropped)) reply.Add("nIndexesWas", dropped.Indexes.Count).Add("ns", ns);
        return reply.Add("ok", 1.0);
    }

    private BsonDocument DropDatabase(string db)
    {
        foreach (string ns in collections.Keys.Where(k => k.StartsWith(db + ".")).ToList()) collections.Remove(ns);
        return new BsonDocument("ok", 1.0);
    }

    private BsonDocument CreateIndexes(BsonDocument command, string db)
    {
        string ns = Namespace(command, db);
        bool createdCollection = !collections.ContainsKey(ns);
        Collection collection = GetOrCreate(ns);
        int before = collection.Indexes.Count;
        foreach (BsonDocument spec in command["indexes"].AsBsonArray.Cast<BsonDocument>())
        {
            // An index spec whose name already exists is silently skipped even when its key
            // differs, whereas the MongoDB server rejects such a request with an index conflict
            // error.
            if (!collection.Indexes.Any(index => index["name"] == spec["name"]))
                collection.Indexes.Add(IndexSpec(spec["key"].AsBsonDocument, spec["name"].AsString).Merge(spec));
        }
        return new BsonDocument
        {
            { "createdCollectionAutomatically", createdCollection }, { "numIndexesBefore", before },
            { "numIndexesAfter", collection.Indexes.Count }, { "ok", 1.0 },
        };
    }

    private BsonDocument ListIndexes(BsonDocument command, string db)
    {
        string ns = Namespace(command, db);
        if (!collections.TryGetValue(ns, out Collection collection))
            throw new CommandException(26, "NamespaceNotFound", $"ns does not exist: {ns}");
        return CursorReply(ns, collection.Indexes.ToList(), CursorBatchSize(command));
    }

    private BsonDocument Insert(BsonDocument command, string db)
    {
        string ns = Namespace(command, db);
        Collection collection = GetOrCreate(ns);
        bool ordered = command.GetValue("ordered", true).ToBoolean();
        var writeErrors = new BsonArray();
        int inserted = 0;
        BsonArray documents = command["documents"].AsBsonArray;
        for (int i = 0; i < documents.Count; i++)
        {
            BsonDocument document = documents[i].AsBsonDocument;
            if (!document.Contains("_id")) document.InsertAt(0, new BsonElement("_id", ObjectId.GenerateNewId()));
            BsonValue id = document["_id"];
            // Only the _id value is checked for duplicates, so unique indexes added through
            // createIndexes are stored but not enforced, unlike the MongoDB server, which rejects
            // such inserts with error 11000.
            if (collection.Documents.Any(existing => Matcher.Equal(existing["_id"], id)))
            {
                string message = $"E11000 duplicate key error collection: {ns} index: _id_ dup key: {{ _id: {id} }}";
                writeErrors.Add(new BsonDocument { { "index", i }, { "code", 11000 }, { "errmsg", message } });
                if (ordered) break;
                continue;
            }
            collection.Documents.Add(document);
            inserted++;
        }
        var reply = new BsonDocument("n", inserted);
        if (writeErrors.Count > 0) reply.Add("writeErrors", writeErrors);
        return reply.Add("ok", 1.0);
    }

    private BsonDocument Delete(BsonDocument command, string db)
    {
        int deleted = 0;
        if (!collections.TryGetValue(Namespace(command, db), out Collection collection)) return new BsonDocument { { "n", 0 }, { "ok", 1.0 } };
        foreach (BsonDocument spec in command["deletes"].AsBsonArray.Cast<BsonDocument>())
        {
            var doomed = collection.Documents.Where(d => Matcher.Matches(d, spec["q"].AsBsonDocument));
            if (spec.GetValue("limit", 0).ToInt32() == 1) doomed = doomed.Take(1);
            var removed = new HashSet<BsonDocument>(doomed, ReferenceEqualityComparer.Instance);
            deleted += collection.Documents.RemoveAll(removed.Contains);
        }
        return new BsonDocument { { "n", deleted }, { "ok", 1.0 } };
    }

    private BsonDocument Find(BsonDocument command, string db)
    {
        // Any find that asks for a projection fails here with BadValue, whereas the MongoDB server
        // returns the projected fields.
        if (command.Contains("projection")) throw CommandException.BadValue("MongoStandIn does not support projections");
        string ns = Namespace(command, db);
        bool singleBatch = command.GetValue("limit", 0).ToInt32() < 0 || command.GetValue("singleBatch", false).ToBoolean();
        return CursorReply(ns, Window(Query(ns, FilterOf(command, "filter")), command), BatchSize(command), singleBatch);
    }

    private BsonDocument GetMore(BsonDocument command)
    {
        long id = command["getMore"].ToInt64();
        if (!cursors.TryGetValue(id, out Cursor cursor)) throw new CommandException(43, "CursorNotFound", $"cursor id {id} not found");
        int batchSize = command.Contains("batchSize") ? command["batchSize"].ToInt32() : int.MaxValue;
        var batch = cursor.Documents.Skip(cursor.Position).Take(batchSize).ToList();
        cursor.Position += batch.Count;
        if (cursor.Position >= cursor.Documents.Count)
        {
            cursors.Remove(id);
            id = 0;
        }
        return new BsonDocument
        {
            { "cursor", new BsonDocument { { "nextBatch", new BsonArray(batch) }, { "id", id }, { "ns", cursor.Ns } } },
            { "ok", 1.0 },
        };
    }

    private BsonDocument KillCursors(BsonDocument command)
    {
        var killed = command["cursors"].AsBsonArray.Where(id => cursors.Remove(id.ToInt64()));
        // The reply lists only cursorsKilled, while the MongoDB server also returns
        // cursorsNotFound, cursorsAlive and cursorsUnknown arrays.
        return new BsonDocument { { "cursorsKilled", new BsonArray(killed) }, { "ok", 1.0 } };
    }

    private BsonDocument Count(BsonDocument command, string db) =>
        new() { { "n", Window(Query(Namespace(command, db), FilterOf(command, "query")), command).Count }, { "ok", 1.0 } };

    // Only the stages CountDocuments and simple queries use: $match, $sort, $skip, $limit, $count,
    // and $group with a constant _id and { $sum: <number> } accumulators.
    private BsonDocument Aggregate(BsonDocument command, string db)
    {
        string ns = Namespace(command, db);
        List<BsonDocument> documents = Query(ns, new BsonDocument());
        foreach (BsonDocument stage in command["pipeline"].AsBsonArray.Cast<BsonDocument>())
        {
            BsonElement op = stage.GetElement(0);
            documents = op.Name switch
            {
                "$match" => documents.Where(d => Matcher.Matches(d, op.Value.AsBsonDocument)).ToList(),
                "$sort" => Sort(documents, op.Value.AsBsonDocument),
                "$skip" => documents.Skip(op.Value.ToInt32()).ToList(),
                "$limit" => documents.Take(op.Value.ToInt32()).ToList(),
                "$count" => documents.Count == 0 ? new() : new() { new BsonDocument(op.Value.AsString, documents.Count) },
                "$group" => Group(documents, op.Value.AsBsonDocument),
                _ => throw new CommandException(40324, "Location40324", $"Unrecognized pipeline stage name: '{op.Name}'"),
            };
        }
        return CursorReply(ns, documents, CursorBatchSize(command));
    }

    private static List<BsonDocument> Group(List<BsonDocument> documents, BsonDocument spec)
    {
        BsonValue id = spec["_id"];
        // Only a constant _id is grouped on here, whereas the MongoDB server also accepts field
        // paths and expressions and forms one group per distinct value.
        if (id.IsBsonDocument || (id.IsString && id.AsString.StartsWith('$')))
            throw CommandException.BadValue("MongoStandIn's $group only supports a constant _id");
        if (documents.Count == 0) return new();
        var group = new BsonDocument("_id", id);
        foreach (BsonElement accumulator in spec.Where(e => e.Name != "_id"))
        {
            BsonDocument expression = accumulator.Value.AsBsonDocument;
            // Only the $sum accumulator with a numeric constant is accepted here, whereas the
            // MongoDB server supports many accumulators and also sums field paths.
            if (expression.ElementCount != 1 || expression.GetElement(0).Name != "$sum" || !expression[0].IsNumeric)
                throw CommandException.BadValue("MongoStandIn's $group only supports { $sum: <number> } accumulators");
            group[accumulator.Name] = Sum(expression[0], documents.Count);
        }
        return new() { group };
    }

    private static BsonValue Sum(BsonValue each, int count)
    {
        if (each.IsDouble) return each.AsDouble * count;
        long total = each.ToInt64() * count;
        return each.IsInt32 && total is >= int.MinValue and <= int.MaxValue ? new BsonInt32((int)total) : new BsonInt64(total);
    }

    private List<BsonDocument> Query(string ns, BsonDocument filter) =>
        collections.TryGetValue(ns, out Collection collection)
            ? collection.Documents.Where(d => Matcher.Matches(d, filter)).ToList()
            : new List<BsonDocument>();

    // Applies a command's sort, skip and limit (a negative limit asks for a single batch of that size).
    private static List<BsonDocument> Window(List<BsonDocument> documents, BsonDocument command)
    {
        IEnumerable<BsonDocument> result = command.TryGetValue("sort", out BsonValue sort) ? Sort(documents, sort.AsBsonDocument) : documents;
        result = result.Skip(command.GetValue("skip", 0).ToInt32());
        int limit = Math.Abs(command.GetValue("limit", 0).ToInt32());
        return (limit == 0 ? result : result.Take(limit)).ToList();
    }

    private static List<BsonDocument> Sort(List<BsonDocument> documents, BsonDocument sort)
    {
        IOrderedEnumerable<BsonDocument> ordered = documents.OrderBy(_ => 0); // stable; the sort keys follow in order
        foreach (BsonElement key in sort)
        {
            bool descending = key.Value.ToInt32() < 0;
            Func<BsonDocument, BsonValue> selector = d => Matcher.SortKey(d, key.Name, descending);
            ordered = descending ? ordered.ThenByDescending(selector, Matcher.Comparer) : ordered.ThenBy(selector, Matcher.Comparer);
        }
        return ordered.ToList();
    }

    // Sends the first batch; the rest stays in a server-side cursor that getMore drains.
    private BsonDocument CursorReply(string ns, List<BsonDocument> documents, int batchSize, bool singleBatch = false)
    {
        int count = Math.Min(batchSize, documents.Count);
        long id = 0;
        if (count < documents.Count && !singleBatch)
        {
            id = ++lastCursorId;
            cursors[id] = new Cursor(ns, documents) { Position = count };
        }
        return new BsonDocument
        {
            { "cursor", new BsonDocument { { "firstBatch", new BsonArray(documents.Take(count)) }, { "id", id }, { "ns", ns } } },
            { "ok", 1.0 },
        };
    }

    private static int BatchSize(BsonDocument options) => options.GetValue("batchSize", DefaultBatchSize).ToInt32();

    private static int CursorBatchSize(BsonDocument command) => BatchSize(command.GetValue("cursor", new BsonDocument()).AsBsonDocument);

    private static BsonDocument FilterOf(BsonDocument command, string field) =>
        command.TryGetValue(field, out BsonValue filter) && !filter.IsBsonNull ? filter.AsBsonDocument : new BsonDocument();

    private static string Namespace(BsonDocument command, string db) => db + "." + command[0].AsString;

    private Collection GetOrCreate(string ns)
    {
        if (!collections.TryGetValue(ns, out Collection collection)) collections[ns] = collection = new Collection();
        return collection;
    }

    private static BsonDocument IndexSpec(BsonDocument key, string name) =>
        new() { { "v", 2 }, { "key", key }, { "name", name } };
}
