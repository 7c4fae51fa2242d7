/*
 * Exercises client services against the shared server fixture through a hub connection. Packaging
 * types go through add, find, update and list, while a local event store records the change events
 * that were published. Allocations are seeded straight into the database and are read back with
 * both of their lots filled.
 */
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Events;
using Xunit;

namespace Enterprise.Tests;

/// <summary>
/// The services behind the Backoffice windows, through the hub.
/// </summary>
[Collection(nameof(ServerCollection))]
public class BackofficeServiceTests(ServerFixture server)
{
    [Fact]
    public async Task Packaging_types_are_added_found_updated_and_listed_with_six_decimals()
    {
        using ApiClient apiClient = await server.ConnectAsync();
        // A private event store lets the test see exactly which change events the service
        // publishes; the handler records each event's id.
        var eventStore = new EntityEventStore();
        var changed = new List<Guid>();
        eventStore.RegisterHandler<EntityChangedEvent<ProductPackagingType, Guid>>(e => { changed.Add(e.Id); return Task.CompletedTask; });
        var service = new ApiProductPackagingTypeService(apiClient, eventStore);

        // 30.123456m has six decimal places, and comparing exact values checks that the quantity
        // survives storage and the hub round trip without rounding.
        ProductPackagingType added = await service.AddAsync(new ProductPackagingType { Code = "CX30", Description = "Caixa de 30", Quantity = 30.123456m });
        ProductPackagingType found = (await service.FindByIdAsync(added.Id!.Value))!;
        Assert.Equal(("CX30", "Caixa de 30", 30.123456m), (found.Code, found.Description, found.Quantity));
        found.Description = "Caixa de 30 ovos";
        // Seven integer digits plus six decimals test the wider end of the stored range.
        found.Quantity = 1234567.654321m;
        await service.UpdateAsync(found);
        ProductPackagingType listed = (await service.GetAllAsync()).Single(t => t.Id == added.Id);

        Assert.Equal(("Caixa de 30 ovos", 1234567.654321m), (listed.Description, listed.Quantity));
        // Exactly two entries, both the added id: one for the add and one for the update, so the
        // find and the list published none.
        Assert.Equal([added.Id.Value, added.Id.Value], changed);
    }

    [Fact]
    public async Task Allocations_come_with_their_input_and_output_lots()
    {
        // The ids are set before saving, so the test can pick its own allocation by LotId among
        // any others in the shared database.
        Lot input = new() { Id = Guid.NewGuid(), Code = "ENT-1" }, output = new() { Id = Guid.NewGuid(), Code = "SAI-1" };
        using (var db = server.OpenDatabase())
        {
            db.PackagingMaterialAllocations.Add(new PackagingMaterialAllocation { Lot = input, OutputLot = output, Quantity = 12.5m });
            await db.SaveChangesAsync();
        }
        using ApiClient apiClient = await server.ConnectAsync();

        // The include names ask for both lot navigations, which the code reads below rely on being
        // filled.
        List<PackagingMaterialAllocation> allocations = await new ApiPackagingMaterialAllocationService(apiClient).GetAllAsync(["Lot", "OutputLot"]);

        PackagingMaterialAllocation allocation = allocations.Single(a => a.LotId == input.Id);
        Assert.Equal(("ENT-1", "SAI-1", 12.5m), (allocation.Lot.Code, allocation.OutputLot.Code, allocation.Quantity));
    }
}
