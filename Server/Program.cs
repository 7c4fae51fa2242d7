/*
 * Starts the server. It registers the SQLite AppDbContext, the repositories, the DB services and
 * ApiHub, applies pending migrations once at start, then serves JSON-RPC over WebSockets at /hub.
 * Each accepted socket gets its own async scope, so the scoped context, repositories, services and
 * hub are created per connection and disposed when it ends. Only the event store, a singleton, is
 * shared across connections.
 */
using System.Net.WebSockets;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.EntityFrameworkCore;
using Server;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.DB.Repositories;
using Shared.DB.Services;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using StreamJsonRpc;

var builder = WebApplication.CreateBuilder(args);

// Migrations are looked up in the Migrations.Sqlite.Data assembly rather than in the assembly of
// AppDbContext.
builder.Services.AddDbContext<AppDbContext>(options => options.UseSqlite(
    builder.Configuration.GetConnectionString("Default"),
    sqlite => sqlite.MigrationsAssembly("Migrations.Sqlite.Data")));
builder.Services.AddSingleton<IEntityEventStore, EntityEventStore>();

builder.Services.AddScoped<IActivityStatusRepository, DBActivityStatusRepository>();
builder.Services.AddScoped<IProductRepository, DBProductRepository>();
builder.Services.AddScoped<IProductTypeRepository, DBProductTypeRepository>();
builder.Services.AddScoped<IUOMRepository, DBUOMRepository>();
builder.Services.AddScoped<IProductPackagingTypeRepository, DBProductPackagingTypeRepository>();
builder.Services.AddScoped<IPackagingMaterialAllocationRepository, DBPackagingMaterialAllocationRepository>();

builder.Services.AddScoped<IActivityStatusService, DBActivityStatusService>();
builder.Services.AddScoped<ILotSequenceCounterService, DBLotSequenceCounterService>();
builder.Services.AddScoped<IProductService, DBProductService>();
builder.Services.AddScoped<IProductTypeService, DBProductTypeService>();
builder.Services.AddScoped<IInventoryService, DBInventoryService>();
builder.Services.AddScoped<IUOMService, DBUOMService>();
builder.Services.AddScoped<IProductPackagingTypeService, DBProductPackagingTypeService>();
builder.Services.AddScoped<IPackagingMaterialAllocationService, DBPackagingMaterialAllocationService>();
builder.Services.AddScoped<ApiHub>();

var app = builder.Build();

using (var scope = app.Services.CreateScope())
{
    // Migrate runs before the app serves any request, so connections see the current schema. A
    // failing migration throws here and stops start-up.
    scope.ServiceProvider.GetRequiredService<AppDbContext>().Database.Migrate();
}

// UseWebSockets must come before the wrapper and the /hub endpoint, because both rely on the
// WebSocket feature it sets.
app.UseWebSockets();

// Every socket accepted from here on takes up per-message-deflate when the client offers it.
app.Use((context, next) =>
{
    var webSocketFeature = context.Features.Get<IHttpWebSocketFeature>();
    // Without a WebSocket feature, the request passes on unchanged.
    if (webSocketFeature is not null)
        context.Features.Set<IHttpWebSocketFeature>(new CompressedWebSocketFeature(webSocketFeature));
    return next(context);
});

// One connection is one client: it gets its own service scope, and its calls run one at a time.
app.Map("/hub", async context =>
{
    // Plain HTTP requests get 400 and never open a socket or a scope.
    if (!context.WebSockets.IsWebSocketRequest)
    {
        context.Response.StatusCode = StatusCodes.Status400BadRequest;
        return;
    }

    using var webSocket = await context.WebSockets.AcceptWebSocketAsync();
    // The scope lives as long as the connection, so the hub, its services and the DbContext are
    // disposed when this handler returns.
    await using var scope = app.Services.CreateAsyncScope();
    using var jsonRpc = new JsonRpc(new WebSocketMessageHandler(webSocket));
    // The hub comes from the connection's scope, and registering it as IApiHub exposes that
    // interface's methods to the client.
    jsonRpc.AddLocalRpcTarget<IApiHub>(scope.ServiceProvider.GetRequiredService<ApiHub>(), null);
    jsonRpc.StartListening();
    try
    {
        // Completion ends when the client disconnects or the channel fails. Waiting for it keeps
        // the scope alive for the whole connection.
        await jsonRpc.Completion;
    }
    catch (WebSocketException)
    {
        // The client went away without closing the socket: its connection simply ends.
    }
});

app.Run();
