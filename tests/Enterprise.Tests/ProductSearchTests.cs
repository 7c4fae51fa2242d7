/*
 * Drives ProductSearchVM against a real server process through the Api services. InitializeAsync
 * connects a client and puts the services the view model resolves into ServiceLocator, with test
 * doubles for the UI thread, the dialogs and the event store. Each test writes its rows straight
 * into the server database, creates the view model with OpenAsync, and then checks paging,
 * filtering, stock totals, closing, reloads after change events and error reporting. OpenAsync
 * finds out when loading is finished by counting completed UI-thread runs.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Shared.Client.Enums;
using Shared.Client.Interfaces;
using Shared.Client.Services;
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Data.Entities;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Xunit;

namespace Enterprise.Tests;

/// <summary>
/// ProductSearchVM through the real Api services and the server; each test has product types of
/// its own, so the rows of the other tests do not reach it.
/// </summary>
[Collection(nameof(ServerCollection))]
public class ProductSearchTests(ServerFixture server) : IAsyncLifetime
{
    /// <summary>
    /// Counts completed async UI-thread runs; OpenAsync polls this count to know when loading is
    /// finished.
    /// </summary>
    private readonly TestUIThread _uiThread = new();
    /// <summary>
    /// Records every message shown, so tests can check that no error was reported or which one was.
    /// </summary>
    private readonly TestDialogs _dialogs = new();
    private readonly EntityEventStore _eventStore = new();
    /// <summary>
    /// Set in InitializeAsync. A_failed_load_is_reported_as_an_internal_error disposes it early.
    /// </summary>
    private ApiClient _apiClient = null!;

    /// <summary>
    /// ServiceLocator is static, so each test installs a new provider built on its own client
    /// before it creates a view model.
    /// </summary>
    public async Task InitializeAsync()
    {
        _apiClient = await server.ConnectAsync();
        ServiceLocator.SetServiceProvider(new ServiceCollection()
            .AddSingleton(typeof(ILogger<>), typeof(NullLogger<>))
            .AddSingleton<IApiClient>(_apiClient)
            .AddSingleton<IEntityEventStore>(_eventStore)
            .AddSingleton<IMessageDialogManager>(_dialogs)
            .AddSingleton<IUIThreadHelper>(_uiThread)
            .AddSingleton<IProductService, ApiProductService>()
            .AddSingleton<IProductTypeService, ApiProductTypeService>()
            .AddSingleton<IInventoryService, ApiInventoryService>()
            .BuildServiceProvider());
    }

    public Task DisposeAsync()
    {
        _apiClient.Dispose();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Five products with page size 2 give 3 pages of 2, 2 and 1 items. Moving next from the last
    /// page stays on page 3, and page 0 lands on page 1.
    /// </summary>
    [Fact]
    public async Task Pages_through_the_products_of_a_type()
    {
        ProductType eggs = await AddTypeAsync(["OVO-1", "OVO-2", "OVO-3", "OVO-4", "OVO-5"]);
        ProductSearchVM search = await OpenAsync(new ProductFilter { ProductTypeIds = [eggs.Id!.Value] });
        Assert.Equal((1, 1, 5), (search.CurrentPage, search.TotalPages, search.Items.Count));

        search.PageSize = 2;
        await search.GoFirstCommand.ExecuteAsync(null);
        Assert.Equal((1, 3, 2), (search.CurrentPage, search.TotalPages, search.Items.Count));

        await search.GoLastCommand.ExecuteAsync(null);
        Assert.Equal((3, 3, 1), (search.CurrentPage, search.TotalPages, search.Items.Count));

        await search.GoNextCommand.ExecuteAsync(null);
        Assert.Equal(3, search.CurrentPage);

        await search.GoPageCommand.ExecuteAsync(0);
        Assert.Equal(1, search.CurrentPage);
        Assert.Empty(_dialogs.Shown);
    }

    /// <summary>
    /// Changing the selected type and the search text in the dialog must leave the filter passed in
    /// by the caller unchanged.
    /// </summary>
    [Fact]
    public async Task Type_selection_and_search_text_narrow_the_products()
    {
        ProductType eggs = await AddTypeAsync(["OVO-M", "OVO-L"]);
        ProductType boxes = await AddTypeAsync(["CX-M"]);
        var callerFilter = new ProductFilter();
        ProductSearchVM search = await OpenAsync(callerFilter, defaultProductTypeId: eggs.Id);
        Assert.Contains(search.ProductTypes, t => t.Id == boxes.Id);
        Assert.Equal(["OVO-L", "OVO-M"], search.Items.Select(i => i.Code).Order());

        search.SelectedProductTypeId = boxes.Id;
        await search.SearchCommand.ExecuteAsync(null);
        Assert.Equal(["CX-M"], search.Items.Select(i => i.Code));

        search.SelectedProductTypeId = eggs.Id;
        // The text differs in case from the stored description "OVO-L description" but still
        // matches OVO-L, and it leaves out OVO-M.
        search.SearchQuery = "ovo-l description";
        await search.SearchCommand.ExecuteAsync(null);
        Assert.Equal(["OVO-L"], search.Items.Select(i => i.Code));
        Assert.Null(callerFilter.ProductTypeIds);
    }

    /// <summary>
    /// OVO-A has 120 - 20.5 + 30 = 129.5 across all locations. At the store only 120 - 20.5 = 99.5
    /// counts, the 30 at the other location drops out, and the deleted 1000 counts in neither.
    /// OVO-B has no movements and shows 0.
    /// </summary>
    [Fact]
    public async Task Shows_current_stock_everywhere_or_at_one_location()
    {
        ProductType eggs = await AddTypeAsync(["OVO-A", "OVO-B"]);
        Location store = new() { Id = Guid.NewGuid(), Name = "Armazém" };
        using (var db = server.OpenDatabase())
        {
            Product a = db.Products.Single(p => p.Code == "OVO-A" && p.ProductTypeId == eggs.Id);
            db.Locations.Add(store);
            db.StockMovements.AddRange(
                new StockMovement { ProductId = a.Id, LocationId = store.Id, Quantity = 120 },
                new StockMovement { ProductId = a.Id, LocationId = store.Id, Quantity = -20.5m },
                new StockMovement { ProductId = a.Id, LocationId = Guid.NewGuid(), Quantity = 30 },
                new StockMovement { ProductId = a.Id, LocationId = store.Id, Quantity = 1000, IsDeleted = true });
            await db.SaveChangesAsync();
        }
        var filter = new ProductFilter { ProductTypeIds = [eggs.Id!.Value] };

        ProductSearchVM everywhere = await OpenAsync(filter);
        ProductSearchVM atStore = await OpenAsync(filter, store);

        Assert.Equal([129.5m, 0m], everywhere.Items.OrderBy(i => i.Code).Select(i => i.CurrentStock));
        Assert.Equal([99.5m, 0m], atStore.Items.OrderBy(i => i.Code).Select(i => i.CurrentStock));
    }

    /// <summary>
    /// Confirm does nothing until a product is selected; after that it closes once with confirmed
    /// true and that product.
    /// </summary>
    [Fact]
    public async Task Confirm_closes_only_with_a_selected_product()
    {
        ProductType eggs = await AddTypeAsync(["OVO-X"]);
        ProductSearchVM search = await OpenAsync(new ProductFilter { ProductTypeIds = [eggs.Id!.Value] });
        var closes = new List<(bool Confirmed, Product? Product)>();
        search.RequestClose = (confirmed, product) => closes.Add((confirmed, product));

        search.ConfirmCommand.Execute(null);
        Assert.Empty(closes);

        search.SelectedItem = search.Items.Single();
        search.ConfirmCommand.Execute(null);
        Assert.Equal((true, "OVO-X"), (closes.Single().Confirmed, closes.Single().Product?.Code));
    }

    /// <summary>
    /// While the dialog is open, a change event for a product reloads the list. After Cancel, a new
    /// product and its event leave the list unchanged.
    /// </summary>
    [Fact]
    public async Task A_changed_product_reloads_the_page_until_the_dialog_closes()
    {
        ProductType eggs = await AddTypeAsync(["OVO-1"]);
        ProductSearchVM search = await OpenAsync(new ProductFilter { ProductTypeIds = [eggs.Id!.Value] });

        await AddProductAndPublishAsync(eggs, "OVO-2");
        // The items are checked straight after the publish, with no waiting.
        Assert.Equal(["OVO-1", "OVO-2"], search.Items.Select(i => i.Code).Order());

        search.CancelCommand.Execute(null);
        await AddProductAndPublishAsync(eggs, "OVO-3");
        Assert.Equal(["OVO-1", "OVO-2"], search.Items.Select(i => i.Code).Order());
    }

    /// <summary>
    /// Writes the product to the server database first, then publishes a change event carrying its
    /// id.
    /// </summary>
    private async Task AddProductAndPublishAsync(ProductType productType, string code)
    {
        Product added = new() { Id = Guid.NewGuid(), Code = code, ProductTypeId = productType.Id };
        using (var db = server.OpenDatabase())
        {
            db.Products.Add(added);
            await db.SaveChangesAsync();
        }

        await _eventStore.PublishAsync(new EntityChangedEvent<Product, Guid>(added.Id.Value));
    }

    /// <summary>
    /// The client is disposed before the view model is built, so its first load fails. The test
    /// polls every 10 ms for up to 10 seconds until a dialog is shown.
    /// </summary>
    [Fact]
    public async Task A_failed_load_is_reported_as_an_internal_error()
    {
        _apiClient.Dispose();

        var search = new ProductSearchVM();
        for (var waited = 0; _dialogs.Shown.Count == 0; waited += 10)
        {
            Assert.True(waited < 10_000, "no error was shown");
            await Task.Delay(10);
        }

        Assert.Equal(("Erro interno", MessageDialogIcon.Error), (_dialogs.Shown[0].Caption, _dialogs.Shown[0].Icon));
        Assert.Empty(search.Items);
    }

    /// <summary>
    /// A new product type with one product per code; each description is its code and "description".
    /// </summary>
    private async Task<ProductType> AddTypeAsync(string[] codes)
    {
        // A random code keeps each type unique on the server that all tests in the collection
        // share.
        var productType = new ProductType { Id = Guid.NewGuid(), Code = Guid.NewGuid().ToString("N"), Description = "Tipo" };
        using var db = server.OpenDatabase();
        db.ProductTypes.Add(productType);
        db.Products.AddRange(codes.Select(code => new Product { Code = code, Description = $"{code} description", ProductTypeId = productType.Id }));
        await db.SaveChangesAsync();
        return productType;
    }

    /// <summary>
    /// Opens the dialog and waits for its first load: the product types, then the first page.
    /// </summary>
    private async Task<ProductSearchVM> OpenAsync(ProductFilter? filter = null, Location? stockLocation = null, Guid? defaultProductTypeId = null)
    {
        // The run count is taken before construction, so only this view model's two loads are
        // waited for.
        int runs = _uiThread.Runs;
        var search = new ProductSearchVM(filter, stockLocation, defaultProductTypeId);
        for (var waited = 0; _uiThread.Runs < runs + 2; waited += 10)
        {
            Assert.True(waited < 10_000, "the dialog did not load");
            await Task.Delay(10);
        }
        return search;
    }

    /// <summary>
    /// Runs actions inline on the calling thread. Only RunOnUIThreadAsync counts, and the count
    /// goes up after the action finishes without an exception.
    /// </summary>
    private sealed class TestUIThread : IUIThreadHelper
    {
        private int _runs;

        public int Runs => _runs;

        public async Task RunOnUIThreadAsync(Func<Task> action)
        {
            await action();
            // Interlocked is used because a run can finish on a thread pool thread while the test
            // thread reads the count.
            Interlocked.Increment(ref _runs);
        }

        public void RunOnUIThread(Action action) => action();
    }

    /// <summary>
    /// Never shows anything. It records text, caption and icon, and always answers OK.
    /// </summary>
    private sealed class TestDialogs : IMessageDialogManager
    {
        public List<(string Text, string Caption, MessageDialogIcon Icon)> Shown { get; } = [];

        public MessageDialogResult Show(string messageBoxText, string caption = "", MessageDialogButton button = MessageDialogButton.OK,
            MessageDialogIcon icon = MessageDialogIcon.None)
        {
            Shown.Add((messageBoxText, caption, icon));
            return MessageDialogResult.OK;
        }
    }
}
