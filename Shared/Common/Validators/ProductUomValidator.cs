using Shared.Common.Entities;

namespace Shared.Common.Validators;

public record ValidationResult(bool IsValid, string? Reason = null);

public class ProductUomValidator
{
    /// <summary>
    /// A product unit is valid when a unit is chosen.
    /// </summary>
    public ValidationResult Validate(ProductUom productUom)
    {
        if (productUom.UOM is null && productUom.UOMId is null)
            return new ValidationResult(false, "A unidade é obrigatória.");

        return new ValidationResult(true);
    }
}
