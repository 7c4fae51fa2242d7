/*
 * Maps the lot counter entity for Entity Framework Core, making the date and next-number columns
 * required and the date, packing center and series combination unique among rows with IsDeleted of
 * 0.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Data.Entities;

namespace Shared.Data.Configurations
{
    internal class LotSequenceCounterConfiguration : BaseEntityConfiguration<LotSequenceCounter>
    {
        public override void Configure(EntityTypeBuilder<LotSequenceCounter> builder)
        {
            base.Configure(builder);
            builder.Property(l => l.ProductionDate)
                .IsRequired();

            builder.Property(l => l.NextNumber)
                .IsRequired();

            builder.HasIndex(e => e.ProductionDate)
                .IsUnique(false);

            // Rows with IsDeleted of 1 are outside the filter, so they do not block a new counter
            // with the same date, location and series.
            builder.HasIndex(x => new { x.ProductionDate, x.PackingCenterLocationId, x.SeriesId })
                .IsUnique()
                .HasFilter("IsDeleted = 0");
        }
    }
}
