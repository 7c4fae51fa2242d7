/*
 * Loads every packaging material allocation with its input and output lot, groups them by output
 * lot, builds the tree from those groups and swaps it into Nodes on the UI thread. Loading starts
 * from the constructor without being awaited; a failure shows an error dialog and leaves Nodes
 * unchanged.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// The traceability tree: one node per output lot, below it the input lots allocated to it, each
/// with its own inputs below.
/// </summary>
public partial class TraceabilityVM : ObservableObject
{
    private readonly IPackagingMaterialAllocationService _packagingMaterialAllocationService;
    private readonly IMessageDialogManager _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public ObservableCollection<TraceNodeView> Nodes { get; } = [];

    [ObservableProperty]
    public partial TraceNodeView? SelectedNode { get; set; }

    public TraceabilityVM()
    {
        _packagingMaterialAllocationService = ServiceLocator.GetRequiredService<IPackagingMaterialAllocationService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogManager>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        _ = InitializeAsync();
    }

    public async Task InitializeAsync()
    {
        try
        {
            List<PackagingMaterialAllocation> allocations = await _packagingMaterialAllocationService.GetAllAsync(["Lot", "OutputLot"]);
            // Allocations without an output lot are left out; the lookup returns an empty sequence
            // for a lot with no inputs, which ends the recursion.
            var inputsByOutputLot = allocations.Where(a => a.OutputLotId is not null).ToLookup(a => a.OutputLotId!.Value);

            TraceNodeView Node(Lot lot, decimal? quantity) =>
                new(lot, quantity, [.. inputsByOutputLot[lot.Id!.Value].Select(a => Node(a.Lot, a.Quantity))]);

            // Each distinct output lot becomes a root, taken from its first allocation. Example:
            // allocations of A into X and of X into Y give roots X and Y, where Y holds X, which
            // holds A.
            List<TraceNodeView> nodes = [.. inputsByOutputLot.Select(inputs => Node(inputs.First().OutputLot, null))];
            _uiThreadHelper.RunOnUIThread(() =>
            {
                Nodes.Clear();
                foreach (TraceNodeView node in nodes)
                    Nodes.Add(node);
            });
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro interno");
        }
    }
}
