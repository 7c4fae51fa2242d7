#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddStockMovementTypeToPackagingMaterialAllocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing allocations get type 0, the default of the required column.
            migrationBuilder.AddColumn<int>(
                name: "StockMovementType",
                table: "PackagingMaterialAllocations",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Every allocation's type is discarded; running Up again gives each one 0, whatever it
            // held before.
            migrationBuilder.DropColumn(
                name: "StockMovementType",
                table: "PackagingMaterialAllocations");
        }
    }
}
