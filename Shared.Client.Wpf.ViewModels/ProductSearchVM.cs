/*
 * A product-picker dialog model that loads product types, then one page of products matching the
 * search text and a filter, and attaches each product's current stock, optionally for one
 * location. The constructor fixes the product-type filter, subscribes to product change events and
 * starts loading without waiting for it. Paging commands, search, search-text changes and change
 * events all reload through RefreshItemsAsync, which reads CurrentPage, PageSize, SearchQuery and
 * SelectedProductTypeId. Cancel, Confirm and a failed initial load unregister the change handler
 * before invoking RequestClose.
 */
using System.Collections.ObjectModel;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Client.Enums;
using Shared.Client.Interfaces;
using Shared.Ui.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

public partial class ProductSearchVM : ObservableObject
{
    private readonly IProductService _productService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IInventoryService _inventoryService;
    private readonly ILogger<ProductSearchVM> _logger;
    private readonly IMessageDialogManager _messageDialogService;
    private readonly IProductTypeService _productTypeService;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Base filter from the caller; RefreshItemsAsync clones it on each reload, so adding a product
    /// type there does not alter this object.
    /// </summary>
    private readonly ProductFilter? _filter;
    private readonly Location? _stockLocation;
    private readonly Func<EntityChangedEvent<Product, Guid>, Task> _productChangedHandler;

    /// <summary>
    /// Receives (true, entity) only from Confirm, and (false, null) from Cancel or a failed initial
    /// load.
    /// </summary>
    public Action<bool, Product?>? RequestClose;

    public ObservableCollection<ProductType> ProductTypes { get; } = [];
    public ObservableCollection<ProductModel> Items { get; } = [];

    [ObservableProperty]
    public partial Guid? SelectedProductTypeId { get; set; }

    [ObservableProperty]
    public partial int CurrentPage { get; set; } = 1;

    [ObservableProperty]
    public partial int TotalPages { get; set; } = 1;

    [ObservableProperty]
    public partial int PageSize { get; set; } = 100;

    [ObservableProperty]
    public partial string SearchQuery { get; set; } = string.Empty;

    [ObservableProperty]
    public partial ProductModel? SelectedItem { get; set; }

    [ObservableProperty]
    public partial bool IsProductTypeFilterEnabled { get; set; } = true;

    public ProductSearchVM(ProductFilter? filter = null, Location? stockLocation = null, Guid? defaultProductTypeId = null)
    {
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<ProductSearchVM>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogManager>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        _filter = filter;

        // A caller filter with its own ProductTypeIds disables the type picker. With exactly one
        // id, that id is shown as selected; with several, the selection stays null. Either way
        // RefreshItemsAsync keeps the filter's ids and ignores the selection.
        if (filter?.ProductTypeIds is not null)
        {
            IsProductTypeFilterEnabled = false;
            if (filter.ProductTypeIds.Count == 1)
            {
                SelectedProductTypeId = filter.ProductTypeIds[0];
            }
        }
        else
        {
            SelectedProductTypeId = defaultProductTypeId;
        }

        _stockLocation = stockLocation;

        // Any product change anywhere reloads the current page with the current search and paging,
        // until the dialog closes.
        _productChangedHandler = _ => RefreshItemsAsync();
        _entityEventStore.RegisterHandler(_productChangedHandler);

        // Not awaited, so the constructor returns before any data arrives; InitializeAsync handles
        // its own failures.
        InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        try
        {
            await RefreshDataAsync();
            await RefreshItemsAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, nameof(InitializeAsync));
            _messageDialogService.Show(ex.Message, "Erro interno", MessageDialogButton.OK, MessageDialogIcon.Error);
            _entityEventStore.UnregisterHandler(_productChangedHandler);
            RequestClose?.Invoke(false, null);
        }
    }

    /// <summary>
    /// Runs every loader in the array in parallel and waits for all of them; product types are
    /// currently the only one.
    /// </summary>
    private async Task RefreshDataAsync()
    {
        Task[] loadTasks =
        [
            RefreshProductTypesAsync()
        ];

        await Task.WhenAll(loadTasks);
    }

    private async Task RefreshProductTypesAsync()
    {
        List<ProductType> productTypes = await _productTypeService.GetAllAsync();

        // ProductTypes is refilled on the UI thread because it is an observable collection for the
        // view.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            ProductTypes.Clear();
            foreach (ProductType producType in productTypes)
            {
                ProductTypes.Add(producType);
            }
        });
    }

    private async Task RefreshItemsAsync()
    {
        string[] includes = ["ProductType", "UOM"];
        // Example: with no caller filter and type X selected, the query uses ProductTypeIds = [X];
        // with a caller filter holding [A, B], [A, B] is kept and X is not applied.
        ProductFilter filter = _filter.GetClone() ?? new ProductFilter();

        if (SelectedProductTypeId is not null && filter.ProductTypeIds is null)
        {
            filter.ProductTypeIds = [SelectedProductTypeId.Value];
        }

        PaginatedResult<Product> paginatedResults = await _productService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, filter, includes);

        List<Guid> productIds = [.. paginatedResults.Items.Select(p => p.Id!.Value)];
        InventoryFilter stockFilter = new()
        {
            LocationIds = _stockLocation is null ? null : [_stockLocation.Id!.Value],
            ProductIds = productIds
        };
        // Stock is fetched only for the ids on this page. LocationIds stays null when no stock
        // location was given.
        Dictionary<Guid, decimal> productStocks = await _inventoryService.GetCurrentStockForProductsAsync(stockFilter);

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Items.Clear();
            // The page number comes from the result, so values set by the paging commands, such as
            // -1 or a page past the end, are replaced by what the service reports.
            CurrentPage = paginatedResults.CurrentPage;
            TotalPages = paginatedResults.TotalPages;

            foreach (Product product in paginatedResults.Items)
            {
                ProductModel productModel = new(product);

                // A product with no stock entry keeps ProductModel's default CurrentStock.
                if (productStocks.TryGetValue(productModel.Id!.Value, out decimal stockQuantity))
                {
                    productModel.CurrentStock = stockQuantity;
                }

                Items.Add(productModel);
            }
        });
    }

    [RelayCommand]
    public void Cancel()
    {
        // Unregistering first stops later product changes from reloading a dialog that is closing.
        _entityEventStore.UnregisterHandler(_productChangedHandler);
        RequestClose?.Invoke(false, null);
    }

    [RelayCommand]
    public void Confirm()
    {
        // With nothing selected the dialog stays open and the change handler stays registered.
        if (SelectedItem is null)
        {
            return;
        }

        _entityEventStore.UnregisterHandler(_productChangedHandler);
        RequestClose?.Invoke(true, SelectedItem.GetEntity());
    }

    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        // -1 is sent to GetPaginatedAsync as the page number; the page shown afterwards is the
        // CurrentPage the result reports.
        CurrentPage = -1;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        // No lower bound here; from page 1 this requests page 0, and the result's CurrentPage then
        // replaces it.
        CurrentPage--;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoNext()
    {
        CurrentPage++;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoPage(object page)
    {
        // Unboxes directly, so a parameter that is not a boxed int throws InvalidCastException.
        CurrentPage = (int)page;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task Refresh()
    {
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public void GridDoubleClick(ProductModel? selectedProduct)
    {
        // The clicked row argument is ignored; the current SelectedItem is confirmed, and nothing
        // happens if none is selected.
        Confirm();
    }

    [RelayCommand]
    public async Task Search()
    {
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public void ClearSearch()
    {
        // The generated setter notifies only on a real change, so clearing an already empty query
        // does not trigger a reload.
        SearchQuery = string.Empty;
    }

    /// <summary>
    /// Every change to SearchQuery, including ClearSearch, reloads items immediately; a failed
    /// reload is reported as an internal error.
    /// </summary>
    async partial void OnSearchQueryChanged(string oldValue, string newValue)
    {
        try
        {
            await RefreshItemsAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, nameof(OnSearchQueryChanged));
            _messageDialogService.Show(ex.Message, "Erro interno", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }
}
