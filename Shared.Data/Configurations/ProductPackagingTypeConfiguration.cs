/*
 * Maps ProductPackagingType for Entity Framework Core, applying the inherited base mapping before
 * storing Quantity as a NUMERIC column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

/// <summary>
/// Configuration class for ProductPackagingType entity type
/// </summary>
internal class ProductPackagingTypeConfiguration : BaseEntityConfiguration<ProductPackagingType>
{
    public override void Configure(EntityTypeBuilder<ProductPackagingType> builder)
    {
        base.Configure(builder);
        
        // Precision 18 with scale 6 allows 12 digits before the decimal point and 6 after, such as
        // 123456789012.123456.
        builder.Property(d => d.Quantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");
    }
    
}
