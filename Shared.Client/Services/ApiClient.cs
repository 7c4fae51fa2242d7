/*
 * Opens a WebSocket to the hub, wraps it in a JSON-RPC connection and exposes a typed proxy of the
 * hub as Hub. Hub is set only after ConnectAsync has connected, and Dispose releases the RPC layer
 * before the socket under it.
 */
using System.Net.WebSockets;
using Shared.Client.Interfaces;
using Shared.Interfaces;
using StreamJsonRpc;

namespace Shared.Client.Services;

/// <summary>
/// Connects to the server's hub over a WebSocket that offers per-message-deflate, and talks
/// JSON-RPC on it.
/// </summary>
public sealed class ApiClient : IApiClient, IDisposable
{
    private ClientWebSocket? _webSocket;
    private JsonRpc? _jsonRpc;

    public IApiHub Hub { get; private set; } = null!;

    public async Task ConnectAsync(Uri hubUri, CancellationToken cancellationToken = default)
    {
        _webSocket = new ClientWebSocket();
        // Options must be set before ConnectAsync, because compression is offered during the
        // handshake.
        _webSocket.Options.DangerousDeflateOptions = new WebSocketDeflateOptions();
        await _webSocket.ConnectAsync(hubUri, cancellationToken);

        _jsonRpc = new JsonRpc(new WebSocketMessageHandler(_webSocket));
        Hub = _jsonRpc.Attach<IApiHub>();
        _jsonRpc.StartListening();
    }

    public void Dispose()
    {
        _jsonRpc?.Dispose();
        _webSocket?.Dispose();
    }
}
