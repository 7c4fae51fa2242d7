/*
 * Checks the server through the shared fixture. The hub's WebSocket handshake must agree on
 * permessage-deflate, and activity statuses must leave out deleted rows unless asked for them. Lot
 * numbers must count from 1 separately per production date, packing centre and series, and start
 * again once the matching counter is deleted.
 */
using System.Net.WebSockets;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Events;
using Xunit;

namespace Enterprise.Tests;

[Collection(nameof(ServerCollection))]
public class HubTests(ServerFixture server)
{
    [Fact]
    public async Task Hub_socket_agrees_on_per_message_deflate()
    {
        using var webSocket = new ClientWebSocket();
        // These options make the client offer per-message deflate and keep the response headers,
        // which the test reads after connecting.
        webSocket.Options.DangerousDeflateOptions = new WebSocketDeflateOptions();
        webSocket.Options.CollectHttpResponseDetails = true;

        await webSocket.ConnectAsync(server.HubUri, CancellationToken.None);

        // The extension the server accepted is returned in the Sec-WebSocket-Extensions response
        // header.
        Assert.Contains("permessage-deflate", webSocket.HttpResponseHeaders!["Sec-WebSocket-Extensions"].Single());
    }

    [Fact]
    public async Task Activity_statuses_are_the_seeded_ones_and_deleted_ones_only_on_request()
    {
        using (var db = server.OpenDatabase())
        {
            // This row is stored as deleted, so it appears only in the includeDeleted list; the
            // other two are the seeded statuses.
            db.ActivityStatuses.Add(new ActivityStatus { Code = "suspended", Description = "Suspenso", IsDeleted = true });
            await db.SaveChangesAsync();
        }
        using ApiClient apiClient = await server.ConnectAsync();
        var service = new ApiActivityStatusService(apiClient);

        List<ActivityStatus> statuses = await service.GetAllAsync();
        List<ActivityStatus> withDeleted = await service.GetAllAsync(includeDeleted: true);

        Assert.Equal(["Ativo", "Inativo"], statuses.Select(s => s.Description).Order());
        Assert.Equal(["Ativo", "Inativo", "Suspenso"], withDeleted.Select(s => s.Description).Order());
    }

    [Fact]
    public async Task Lot_numbers_count_up_per_production_date_packing_centre_and_series()
    {
        using ApiClient apiClient = await server.ConnectAsync();
        var service = new ApiLotSequenceCounterService(apiClient, new EntityEventStore());
        Guid series = Guid.NewGuid(), centre = Guid.NewGuid();
        // Adding 9 hours gives 17:30 on the same date, which still receives 2, because the counter
        // goes by date rather than time.
        var day = new DateTime(2025, 6, 2, 8, 30, 0);

        Assert.Equal(1, await service.GetNextSequenceNumberAsync(series, centre, day));
        Assert.Equal(2, await service.GetNextSequenceNumberAsync(series, centre, day.AddHours(9)));
        // The next day and another series each start their own count at 1.
        Assert.Equal(1, await service.GetNextSequenceNumberAsync(series, centre, day.AddDays(1)));
        Assert.Equal(1, await service.GetNextSequenceNumberAsync(Guid.NewGuid(), centre, day));
        // The null series and null centre form a key of their own, counting 1 and then 2; a series
        // with a null centre is yet another key.
        Assert.Equal(1, await service.GetNextSequenceNumberAsync(null, null, day));
        Assert.Equal(2, await service.GetNextSequenceNumberAsync(null, null, day));
        Assert.Equal(1, await service.GetNextSequenceNumberAsync(series, null, day));

        // A deleted counter no longer counts: the next number starts again at 1.
        using (var db = server.OpenDatabase())
        {
            // Only this series and centre are marked deleted, so the other keys keep their counts.
            foreach (var counter in db.LotSequenceCounters.Where(c => c.SeriesId == series && c.PackingCenterLocationId == centre))
                counter.IsDeleted = true;
            await db.SaveChangesAsync();
        }
        Assert.Equal(1, await service.GetNextSequenceNumberAsync(series, centre, day));
    }
}
