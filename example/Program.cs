// A caller of the library, as the service's web host uses it: the PostgreSQL context with the
// audit trail, default data, a login, an audited write and a history entry in MongoDB.
// Usage: dotnet run --project example -- [PostgreSQL connection string] [MongoDB connection string]
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using TalviLix.Audit;
using TalviLix.Models;
using TalviLix.Models.ContextGeneral;
using TalviLix.Models.DbMongo;
using TalviLix.Services;

var postgres = args.Length > 0 ? args[0] : "Host=127.0.0.1;Port=5432;Database=talvilix_example;Username=postgres;Password=postgres";
var mongo = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("DB_MONGODB_TNTAUTHENTICATOR_CONNECTION_STRING") ?? "mongodb://127.0.0.1:27017";

// DataInit reads DefaultValues/ relative to the working directory; the build copies it beside the program
Directory.SetCurrentDirectory(AppContext.BaseDirectory);

// 1. the context with the audit interceptor, on a new schema
var options = new DbContextOptionsBuilder<PELVAVIOAuthenticatorPGSQLContext>()
    .UseNpgsql(postgres)
    .AddInterceptors(new AuditSaveChangesInterceptor(new ServiceCollection().BuildServiceProvider()))
    .Options;
using var db = new PELVAVIOAuthenticatorPGSQLContext(options);
db.Database.EnsureDeleted();
db.Database.EnsureCreated();
Console.WriteLine("Schema created");

// 2. default data
var added = DataInit.Insert(db);
Console.WriteLine($"DataInit added {added.Count}: {string.Join(", ", added)}");

// 3. the seeded admin logs in; a wrong password does not
var hashing = new HashingPassword(db);
var admin = await hashing.UserVerifyUsernameOrEmail(new AuthenticateRequestForDB { UsernameOrEmail = "PELVAVIOAdmin", Password = "CHANGE_ME_ADMIN_PASSWORD", CIF = "12345678" });
Console.WriteLine($"Login PELVAVIOAdmin: {(admin is null ? "refused" : $"user {admin.Id}, unit {admin.Unit.Id}, company {admin.Unit.Company.Name}")}");
var wrong = await hashing.UserVerifyUsernameOrEmail(new AuthenticateRequestForDB { UsernameOrEmail = "PELVAVIOAdmin", Password = "wrong", CIF = "12345678" });
Console.WriteLine($"Login with a wrong password: {(wrong is null ? "refused" : "accepted")}");

// 4. an audited write
var seeded = db.AuthAuditLogs.Count();
using (AuditScope.Begin(new AuditSource(UserId: admin?.Id, UnitId: 1, SourceApp: "Example", Channel: AuditChannels.InProcess, Reason: "Insert User")))
{
    await hashing.CreateUser(new AuthUser { UnitId = 1, PersonId = 1, UserName = "example", Password = "example-password" });
}
foreach (var row in db.AuthAuditLogs.OrderBy(r => r.Id).Skip(seeded))
{
    Console.WriteLine($"Audit: {row.Action} {row.EntityType} {row.EntityId} by user {row.UserId} from {row.SourceApp}: {row.NewValues}");
}

// 5. a history entry in MongoDB
var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
{
    ["DB_MONGODB_TNTAUTHENTICATOR_CONNECTION_STRING"] = mongo,
    ["DB_MONGODB_TNTAUTHENTICATOR_DATABASE_NAME"] = "talvilix_example",
    ["DB_MONGODB_TNTAUTHENTICATOR_HISTORY_COLLECTION_NAME"] = "history"
}).Build();
var history = new TalviLixMongoHISTORYContext(configuration);
var id = history.AddHistory(new HistoryObject { UserId = admin?.Id ?? 0, NewId = 2, ActionHistoryType = ActionHistoryType.ADD, Message = "user example created", NewObject = new { UserName = "example" } });
var entry = history.GetHistory(id);
Console.WriteLine($"History {entry.Id}: {entry.ActionHistoryType} {entry.Message} {entry.NewObject} at {entry.Date.ToLocalTime():u}");
