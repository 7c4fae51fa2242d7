/*
 * Starts the real server as a child process, listening on a free loopback port with its own SQLite
 * file, and waits until the port accepts connections. Tests get connected ApiClient instances from
 * ConnectAsync and write rows directly through OpenDatabase. DisposeAsync kills the process tree
 * and deletes the database file together with any files whose names begin with its name.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Microsoft.EntityFrameworkCore;
using Shared.Client.Services;
using Shared.Data.DbContexts;
using Xunit;

namespace Enterprise.Tests;

/// <summary>
/// The server program, started as its users start it, on a free port of 127.0.0.1 with its own
/// SQLite file; the tests that use it share it and run one after the other.
/// </summary>
public sealed class ServerFixture : IAsyncLifetime
{
    private readonly string _databaseFile = Path.Combine(Path.GetTempPath(), $"enterprise-{Guid.NewGuid():N}.db");
    private Process? _server;

    public Uri HubUri { get; private set; } = null!;

    public async Task InitializeAsync()
    {
        // Port 0 makes the system pick a free port; the listener is stopped right away so the
        // server can bind that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        HubUri = new Uri($"ws://127.0.0.1:{port}/hub");

        // DOTNET_HOST_PATH, if set, names the host executable; otherwise dotnet is looked up on
        // the path.
        var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
        {
            WorkingDirectory = AppContext.BaseDirectory,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        // The --urls argument sets the port, and the last argument replaces the Default connection
        // string with this fixture's file.
        foreach (string argument in new[] { Path.Combine(AppContext.BaseDirectory, "Server.dll"), "--urls", $"http://127.0.0.1:{port}",
                     $"--ConnectionStrings:Default=Data Source={_databaseFile}" })
            start.ArgumentList.Add(argument);
        _server = Process.Start(start)!;
        // The output is read and thrown away, so the child process never blocks on a full pipe.
        _server.OutputDataReceived += (_, _) => { };
        _server.ErrorDataReceived += (_, _) => { };
        _server.BeginOutputReadLine();
        _server.BeginErrorReadLine();

        // Tries a TCP connection every 200 ms. The exception is caught only within 60 seconds and
        // while the server is still running; after that it propagates and the fixture fails.
        for (var stopwatch = Stopwatch.StartNew(); ; await Task.Delay(200))
        {
            try
            {
                using var client = new TcpClient();
                await client.ConnectAsync(IPAddress.Loopback, port);
                return;
            }
            catch (SocketException) when (stopwatch.Elapsed < TimeSpan.FromSeconds(60) && !_server.HasExited)
            {
            }
        }
    }

    /// <summary>
    /// Each call returns a new, separately connected client, and the caller is responsible for
    /// disposing it.
    /// </summary>
    public async Task<ApiClient> ConnectAsync()
    {
        var apiClient = new ApiClient();
        await apiClient.ConnectAsync(HubUri);
        return apiClient;
    }

    /// <summary>
    /// A context on the server's database, for the rows a test puts there.
    /// </summary>
    public AppDbContext OpenDatabase() =>
        new(new DbContextOptionsBuilder<AppDbContext>().UseSqlite($"Data Source={_databaseFile}").Options);

    public Task DisposeAsync()
    {
        // Killing the whole process tree and waiting for it to end releases the database file
        // before it is deleted.
        _server?.Kill(entireProcessTree: true);
        _server?.WaitForExit();
        // The pattern also matches files that SQLite keeps next to the database under names
        // beginning with its file name, such as journal files.
        foreach (string file in Directory.GetFiles(Path.GetDirectoryName(_databaseFile)!, Path.GetFileName(_databaseFile) + "*"))
            File.Delete(file);
        return Task.CompletedTask;
    }
}

/// <summary>
/// Test classes marked with this collection share one ServerFixture instance, and xUnit runs them
/// one after another.
/// </summary>
[CollectionDefinition(nameof(ServerCollection))]
public class ServerCollection : ICollectionFixture<ServerFixture>
{
}
