/*
 * Immutable demand line: a customer's total quantity of a product, due by a promised date.
 */
using System;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public sealed class OutstandingOrderDemandEntry
{
    public required DateTime PromisedDeliveryDate { get; init; }

    public required Customer Customer { get; init; }

    public required Product Product { get; init; }

    public required UOM Uom { get; init; }

    /// <summary>
    /// Expressed in the unit given by Uom.
    /// </summary>
    public required decimal TotalQuantity { get; init; }
}
