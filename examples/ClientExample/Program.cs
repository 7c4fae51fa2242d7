// Connects to a running server, prints the activity statuses and two lot numbers, then searches
// products with ProductSearchVM and confirms the first one found.
// Usage: dotnet run --project examples/ClientExample -- ws://127.0.0.1:5080/hub [search text]
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Shared.Client.Enums;
using Shared.Client.Interfaces;
using Shared.Client.Services;
using Shared.Client.Wpf.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;

using var apiClient = new ApiClient();
await apiClient.ConnectAsync(new Uri(args.Length > 0 ? args[0] : "ws://127.0.0.1:5080/hub"));

var services = new ServiceCollection()
    .AddLogging(logging => logging.AddConsole())
    .AddSingleton<IApiClient>(apiClient)
    .AddSingleton<IEntityEventStore, EntityEventStore>()
    .AddSingleton<IMessageDialogManager, ConsoleMessageDialogManager>()
    .AddSingleton<IUIThreadHelper, ConsoleUIThreadHelper>()
    .AddSingleton<IActivityStatusService, ApiActivityStatusService>()
    .AddSingleton<ILotSequenceCounterService, ApiLotSequenceCounterService>()
    .AddSingleton<IProductService, ApiProductService>()
    .AddSingleton<IProductTypeService, ApiProductTypeService>()
    .AddSingleton<IInventoryService, ApiInventoryService>()
    .BuildServiceProvider();
ServiceLocator.SetServiceProvider(services);

foreach (var status in await services.GetRequiredService<IActivityStatusService>().GetAllAsync())
    Console.WriteLine($"Activity status: {status.Code} {status.Description}");

var lotSequenceCounterService = services.GetRequiredService<ILotSequenceCounterService>();
for (int i = 0; i < 2; i++)
    Console.WriteLine($"Lot number: {await lotSequenceCounterService.GetNextSequenceNumberAsync(null, null, DateTime.Today)}");

var productSearch = new ProductSearchVM();
productSearch.RequestClose = (confirmed, product) =>
    Console.WriteLine(confirmed ? $"Confirmed: {product!.Code} {product.Description}" : "Cancelled");
productSearch.SearchQuery = args.Length > 1 ? args[1] : string.Empty;
await productSearch.SearchCommand.ExecuteAsync(null);

var uiThread = services.GetRequiredService<IUIThreadHelper>();
uiThread.RunOnUIThread(() =>
{
    Console.WriteLine($"Page {productSearch.CurrentPage} of {productSearch.TotalPages}");
    foreach (var item in productSearch.Items)
        Console.WriteLine($"{item.Code,-12} {item.Description,-30} {item.CurrentStock,12}");
    productSearch.SelectedItem = productSearch.Items.FirstOrDefault();
});
productSearch.ConfirmCommand.Execute(null);

/// <summary>
/// The console's message dialog: prints the message and answers OK.
/// </summary>
class ConsoleMessageDialogManager : IMessageDialogManager
{
    public MessageDialogResult Show(string messageBoxText, string caption = "", MessageDialogButton button = MessageDialogButton.OK,
        MessageDialogIcon icon = MessageDialogIcon.None)
    {
        Console.WriteLine($"[{icon}] {caption}: {messageBoxText}");
        return MessageDialogResult.OK;
    }
}

/// <summary>
/// The console has no UI thread: one lock stands in for it, so the view model's updates run one
/// at a time.
/// </summary>
class ConsoleUIThreadHelper : IUIThreadHelper
{
    private readonly SemaphoreSlim _uiThread = new(1, 1);

    public async Task RunOnUIThreadAsync(Func<Task> action)
    {
        await _uiThread.WaitAsync();
        try
        {
            await action();
        }
        finally
        {
            _uiThread.Release();
        }
    }

    public void RunOnUIThread(Action action) => RunOnUIThreadAsync(() => { action(); return Task.CompletedTask; }).GetAwaiter().GetResult();
}
