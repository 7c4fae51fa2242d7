using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using System.Net.WebSockets;

namespace Server;

/// <summary>
/// Decorates <see cref="IHttpWebSocketFeature"/> to enable per-message-deflate
/// compression on every accepted WebSocket.
/// </summary>
internal sealed class CompressedWebSocketFeature : IHttpWebSocketFeature
    {
    /// <summary>
    /// The wrapped feature performs the actual handshake; this class only adjusts the accept
    /// context.
    /// </summary>
    private readonly IHttpWebSocketFeature _inner;

    public CompressedWebSocketFeature(IHttpWebSocketFeature inner)
        {
        this._inner = inner;
        }

    public bool IsWebSocketRequest => this._inner.IsWebSocketRequest;

    public Task<WebSocket> AcceptAsync(WebSocketAcceptContext context)
        {
        // If no context was provided create one, then always enable compression.
        context ??= new WebSocketAcceptContext();
        // Compression is only negotiated when the client offers permessage-deflate; otherwise the
        // socket stays uncompressed. The flag is named dangerous because compressed payloads
        // mixing secrets with attacker-influenced data can leak through size.
        context.DangerousEnableCompression = true;
        return this._inner.AcceptAsync(context);
        }
    }
