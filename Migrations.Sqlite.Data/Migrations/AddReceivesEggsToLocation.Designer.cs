using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class AddReceivesEggsToLocation
    {
        /// <summary>
        /// SQLite drops a column by rebuilding its table from the model before the drop, so the
        /// Down of AddStockMovementTypeToPackagingMaterialAllocation takes
        /// PackagingMaterialAllocations from here.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity("Lots", b =>
            {
                b.Property<Guid>("Id").HasColumnType("TEXT");
                b.Property<string>("Code").IsRequired().HasColumnType("TEXT");
                b.Property<bool>("IsDeleted").HasColumnType("INTEGER");
                b.HasKey("Id");
                b.ToTable("Lots");
            });
            modelBuilder.Entity("PackagingMaterialAllocations", b =>
            {
                b.Property<Guid>("Id").HasColumnType("TEXT");
                b.Property<Guid?>("LotId").HasColumnType("TEXT");
                b.Property<Guid?>("OutputLotId").HasColumnType("TEXT");
                b.Property<decimal>("Quantity").HasColumnType("TEXT");
                b.Property<bool>("IsDeleted").HasColumnType("INTEGER");
                b.HasKey("Id");
                b.HasOne("Lots").WithMany().HasForeignKey("LotId");
                b.HasOne("Lots").WithMany().HasForeignKey("OutputLotId");
                b.ToTable("PackagingMaterialAllocations");
            });
        }
    }
}
