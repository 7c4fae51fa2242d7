using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Client.Enums;
using Shared.Client.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.GroupDescriptions;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using Shared.Common.Validators;
using Shared.Common.Filters;

namespace Backoffice.UI.ViewModels;

public partial class OldProductUomDetailVM : ObservableObject
{
    private readonly IMessageDialogManager _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly IUOMService _uomService;

    // UI Properties
    [ObservableProperty]
    private ObservableCollection<UOM> uoms = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private ProductUomModel productUomModel = new();

    // View
    public ICollectionView UomsView => CollectionViewSource.GetDefaultView(Uoms);

    // Model
    private Product _product;

    public event Action<bool, ProductUom> RequestClose;
    private readonly ProductUomValidator _productUomValidator = new();

    public OldProductUomDetailVM(Product product, ProductUom productUom = null)
    {
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogManager>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();

        _product = product;
        UomsView.GroupDescriptions.Add(new EntityByIdGroupDescription<UOM, UOMCategory>(u => u.Category));

        // The load is started without being awaited, so the constructor returns before the units
        // exist; a failed load is reported as an internal error.
        _ = InitializeAsync(productUom);
    }

    /// <summary>
    /// Units are loaded first so that a unit passed in can be matched against the loaded list.
    /// </summary>
    private async Task InitializeAsync(ProductUom productUom)
    {
        try
        {
            // Wait for refresh data, then prepare a new product unit or load the given one
            await RefreshDataAsync();
            if (productUom == null)
                PrepareNewProductUom();
            else
                LoadProductUom(productUom);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro interno");
        }
    }

    private async Task RefreshDataAsync()
    {
        // Run tasks concurrently
        var tasks = new List<Task> {
        RefreshUOMs()
        };
        await Task.WhenAll(tasks);

    }
    /// <summary>
    /// The dirty flag and selected id are captured before the await so the reload does not mark the
    /// model as edited or lose the selection.
    /// </summary>
    private async Task RefreshUOMs()
    {
        // Objective: Access HTTP client in an async way, and then access the UI thread in a synchronous way
        // Store the current value
        var changed = ProductUomModel.IsChanged;
        var selectedUomId = ProductUomModel.UOM?.Id;

        // Access the database and obtain the data in an async way
        var uoms = await _uomService.GetAllAsync(null, include: ["Category"], asNoTracking: false);

        // Access the UI thread to update Items safely.
        _uiThreadHelper.RunOnUIThread(() =>
        {
            Uoms.Clear();
            foreach (var item in uoms)
                Uoms.Add(item);
            UomsView.Refresh();

            // The selection is reattached to the newly loaded instance by id; if that id is no
            // longer present, the selection becomes null.
            ProductUomModel.UOM = selectedUomId == null ? null : Uoms.FirstOrDefault(u => u.Id == selectedUomId);
            
            // Restore the value as before
			ProductUomModel.IsChanged = changed;
        });
    }

    private void PrepareNewProductUom()
    {
        ProductUomModel = new ProductUomModel();
    }

    private void LoadProductUom(ProductUom productUom)
    {
        ProductUomModel = ProductUomModel.New(productUom);
    }

    /// <summary>
    /// The old model is unsubscribed and disposed on every replacement, so the model is owned by
    /// this view model and must not be used after a replacement.
    /// </summary>
    partial void OnProductUomModelChanged(ProductUomModel? oldValue, ProductUomModel newValue)
    {
        if (oldValue != null)
        {
            oldValue.PropertyChanged -= ProductUomModel_PropertyChanged;
            oldValue?.Dispose();
        }
            
        if (newValue != null)
            newValue.PropertyChanged += ProductUomModel_PropertyChanged;
    }

    private void ProductUomModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only IsChanged affects whether Save can run, so other property changes do not re-query
        // the command.
        if (e.PropertyName == nameof(ProductUomModel.IsChanged))
            SaveCommand.NotifyCanExecuteChanged();
    }

    protected bool Validate(ProductUom productUom)
    {
        // Validate product unit
        var validationResult = _productUomValidator.Validate(productUom);
        if (!validationResult.IsValid)
        {
            _messageDialogService.Show(validationResult.Reason!, "Erro Validação");
            return false;
        }

        return true;
    }

    // Methods
    [RelayCommand(CanExecute = nameof(CanSave))]
    private void Save()
    {
        // Validation runs on the built entity rather than the model, and a failure shows the
        // reason and keeps the dialog open.
        var productUom = ProductUomModel.GetEntity();
        if (!Validate(productUom))
            return;

        // Passing true with the entity tells the owner to keep it; Cancel passes false and null.
        RequestClose?.Invoke(true, productUom);
    }

    private bool CanSave() => ProductUomModel.IsChanged;

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }
}
