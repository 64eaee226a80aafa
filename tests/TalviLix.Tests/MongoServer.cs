/*
 * Runs a process that speaks the MongoDB protocol for the Mongo tests. It hands them its
 * connection string and an in-memory configuration with that string, a database name and any extra
 * settings a test adds.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.Configuration;
using Xunit;

namespace TalviLix.Tests;

// Starts the MongoDB stand-in (stubs/MongoStandIn) on a free loopback port for the Mongo tests.
public sealed class MongoServer : IDisposable
{
    private readonly Process _process;

    public MongoServer()
    {
        // Binding port 0 makes the OS pick a free port; the listener is stopped so the child
        // process can bind that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        _process = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "MongoStandIn.dll")}\" {port}")
        {
            RedirectStandardOutput = true
        });
        // Reading the first output line blocks until the process reports it is listening, so no
        // test connects too early.
        Assert.StartsWith("MongoStandIn listening", _process.StandardOutput.ReadLine());
        ConnectionString = $"mongodb://127.0.0.1:{port}";
    }

    public string ConnectionString { get; }

    public IConfiguration Configuration(string database, params (string Key, string Value)[] settings) =>
        new ConfigurationBuilder().AddInMemoryCollection(
            new Dictionary<string, string>
            {
                ["DB_MONGODB_TNTAUTHENTICATOR_CONNECTION_STRING"] = ConnectionString,
                ["DB_MONGODB_TNTAUTHENTICATOR_DATABASE_NAME"] = database
            }.Concat(settings.Select(s => KeyValuePair.Create(s.Key, s.Value)))).Build();

    public void Dispose() => _process.Kill(entireProcessTree: true);
}

/// <summary>
/// One MongoServer is shared by every test class marked [Collection("mongo")] and disposed after
/// the last of them.
/// </summary>
[CollectionDefinition("mongo")]
public class MongoCollection : ICollectionFixture<MongoServer>
{
}
