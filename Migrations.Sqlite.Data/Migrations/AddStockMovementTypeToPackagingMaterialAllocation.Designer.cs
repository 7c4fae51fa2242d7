using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250522100000_AddStockMovementTypeToPackagingMaterialAllocation")]
    public partial class AddStockMovementTypeToPackagingMaterialAllocation : Migration
    {
        /// <summary>
        /// SQLite drops a column by rebuilding its table from the model before the drop, so the
        /// Down of AddBaseQuantityToBOM takes BillOfMaterials from here.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity("BillOfMaterials", b =>
            {
                b.Property<Guid>("Id").HasColumnType("TEXT");
                b.Property<Guid?>("ProductId").HasColumnType("TEXT");
                b.HasKey("Id");
                b.ToTable("BillOfMaterials");
            });
        }
    }
}
