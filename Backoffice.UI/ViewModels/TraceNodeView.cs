using Shared.Common.Entities;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// One lot of the traceability tree, with the input lots allocated to it below; an input lot
/// carries the quantity allocated.
/// </summary>
public class TraceNodeView(Lot lot, decimal? quantity, List<TraceNodeView> children)
{
    public Lot Lot { get; } = lot;

    public decimal? Quantity { get; } = quantity;

    public List<TraceNodeView> Children { get; } = children;

    public string Name => Quantity is null ? Lot.Code : $"{Lot.Code} ({Quantity:0.######})";
}
