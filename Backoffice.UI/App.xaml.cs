/*
 * Starts the back office: reads appsettings.json from the executable's folder, opens the API
 * connection, and only once that succeeds fills the service locator and shows the main window. The
 * view models fetch their services from that locator in their constructors, so registration has to
 * finish before any window is created. If the connection fails, an error dialog is shown and the
 * application shuts down without building any services.
 */
using System.Windows;
using Backoffice.UI.Services;
using Backoffice.UI.ViewModels;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Interfaces;
using Shared.Client.Services;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;

namespace Backoffice.UI;

/// <summary>
/// Builds the services, connects to the server named by ServerUrl in appsettings.json and shows
/// the main window.
/// </summary>
public partial class App : Application
{
    protected override async void OnStartup(StartupEventArgs e)
    {
        base.OnStartup(e);
        // Built by hand, ahead of the container, because a connection error has to be shown before
        // any services exist; the same instance is registered below.
        IMessageDialogManager messageDialogManager = new MessageDialogManager();
        IConfiguration settings = new ConfigurationBuilder()
            .SetBasePath(AppContext.BaseDirectory)
            .AddJsonFile("appsettings.json")
            .Build();

        var apiClient = new ApiClient();
        try
        {
            // A missing ServerUrl key yields null, which makes the Uri constructor throw; like a
            // failed connection, that is caught below and shown.
            await apiClient.ConnectAsync(new Uri(settings["ServerUrl"]!));
        }
        catch (Exception ex)
        {
            messageDialogManager.ShowError(ex.Message, "Erro de ligação ao servidor");
            Shutdown();
            // Shutdown does not end this method, so this return is what keeps the services from
            // being registered and the main window from opening.
            return;
        }

        ServiceLocator.SetServiceProvider(new ServiceCollection()
            .AddSingleton<IApiClient>(apiClient)
            .AddSingleton<IEntityEventStore, EntityEventStore>()
            .AddSingleton(messageDialogManager)
            .AddSingleton<IUIThreadHelper, UIThreadHelper>()
            .AddSingleton<IActivityStatusService, ApiActivityStatusService>()
            .AddSingleton<ILotSequenceCounterService, ApiLotSequenceCounterService>()
            .AddSingleton<IProductService, ApiProductService>()
            .AddSingleton<IProductTypeService, ApiProductTypeService>()
            .AddSingleton<IInventoryService, ApiInventoryService>()
            .AddSingleton<IUOMService, ApiUOMService>()
            .AddSingleton<IProductPackagingTypeService, ApiProductPackagingTypeService>()
            .AddSingleton<IPackagingMaterialAllocationService, ApiPackagingMaterialAllocationService>()
            .AddTransient<ProductPackagingTypeIndexVM>()
            .AddTransient<TraceabilityVM>()
            .BuildServiceProvider());

        MainWindow = new Views.MainWindow();
        MainWindow.Show();
    }
}
