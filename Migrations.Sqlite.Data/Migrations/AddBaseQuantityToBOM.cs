/*
 * Schema migration that adds a required BaseQuantity column to the BillOfMaterials table and, when
 * rolled back, removes it again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250602172442_AddBaseQuantityToBOM")]
    public partial class AddBaseQuantityToBOM : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The decimal is stored as TEXT in SQLite, and because the column is non-null, rows
            // already in the table need a value, so each one gets 1.
            migrationBuilder.AddColumn<decimal>(
                name: "BaseQuantity",
                table: "BillOfMaterials",
                type: "TEXT",
                nullable: false,
                defaultValue: 1m);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops the column and discards any stored base quantities.
            migrationBuilder.DropColumn(
                name: "BaseQuantity",
                table: "BillOfMaterials");
        }
    }
}
