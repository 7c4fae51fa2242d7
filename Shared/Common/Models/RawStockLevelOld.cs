/*
 * Holds one stock record: the product, packaging, location, handling unit, lot, batch and status,
 * a quantity in a unit with its factor and base-unit quantity, plus a display name.
 */
using System.Collections.Generic;
using Data.Entities.Enums;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class RawStockLevelOld
{
    public required Product Product { get; set; }
    public required ProductPackaging ProductPackaging { get; set; }
    public required Location Location { get; set; }
    public required HandlingUnit HandlingUnit { get; set; }
    public required Lot Lot { get; set; }
    public required ProductionBatch ProductionBatch { get; set; }
    public required UOM UOM { get; set; }
    public required StockStatus Status { get; set; }
    public decimal Quantity { get; set; }
    public decimal UOMFactor { get; set; }
    public required UOM BaseUOM { get; set; }
    public decimal BaseQuantity { get; set; }

    public string Name
    {
        get
        {
            var parts = new List<string> { Location.Name };
            // Lot and HandlingUnit are required, but that only forces them to be set at creation,
            // so either may still be null and is then left out of the name.
            if (Lot != null)
                parts.Add(Lot.Code);
            if (HandlingUnit != null)
                parts.Add(HandlingUnit.HandlingUnitIdentifier);
            // For example, a location "A1" with lot "L5" and no handling unit gives "A1 - L5".
            return string.Join(" - ", parts);
        }
    }
}
