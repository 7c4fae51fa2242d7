/*
 * Keeps the observable list of product packaging types in step with the service. The constructor
 * loads it once and subscribes to the entity change events; each event or Refresh command fetches
 * the full list again and replaces the contents on the UI thread. New and Edit open the detail
 * window, Edit only while an item is selected.
 */
using System.Collections.ObjectModel;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// The list of product packaging types; it reloads whenever one is added or changed.
/// </summary>
public partial class ProductPackagingTypeIndexVM : ObservableObject
{
    private readonly IProductPackagingTypeService _productPackagingTypeService;
    private readonly IMessageDialogManager _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public ObservableCollection<ProductPackagingType> Items { get; } = [];

    /// <summary>
    /// NotifyCanExecuteChangedFor makes each change of selection re-evaluate CanEdit, so the Edit
    /// command is enabled exactly while an item is selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    public partial ProductPackagingType? SelectedItem { get; set; }

    public ProductPackagingTypeIndexVM()
    {
        _productPackagingTypeService = ServiceLocator.GetRequiredService<IProductPackagingTypeService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogManager>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        ServiceLocator.GetRequiredService<IEntityEventStore>()
            .RegisterHandler<EntityChangedEvent<ProductPackagingType, Guid>>(_ => Refresh());

        _ = Refresh();
    }

    [RelayCommand]
    public async Task Refresh()
    {
        try
        {
            List<ProductPackagingType> items = await _productPackagingTypeService.GetAllAsync();
            // The list is cleared and refilled rather than merged, so rows gone from the service
            // also disappear; the ObservableCollection is changed on the UI thread that owns its
            // bindings.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                Items.Clear();
                foreach (ProductPackagingType item in items)
                    Items.Add(item);
            });
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro interno");
        }
    }

    [RelayCommand]
    public void New()
    {
        new ProductPackagingTypeDetailWindow().Show();
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public void Edit()
    {
        new ProductPackagingTypeDetailWindow(SelectedItem!.Id).Show();
    }

    private bool CanEdit() => SelectedItem is not null;
}
