/*
 * Adds ten text columns to the suppliers table in the dataentry schema, and removes them again on
 * rollback. The DbContext attribute ties this migration to AppDbContext, and the Migration
 * attribute's id sets where it runs among that context's other migrations. Up and Down mirror each
 * other column for column, so rolling back returns the table to its earlier column set. Down drops
 * the columns with whatever data they hold by then, so that data is lost.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250417124646_CreateSupplierLayingHouse")]
    public partial class CreateSupplierLayingHouse : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each added column is declared NOT NULL, so rows that already exist need a value. The
            // default supplies it for them. SQLite rejects ADD COLUMN with NOT NULL unless a
            // non-null default is given, so removing the default would make this step fail.
            migrationBuilder.AddColumn<string>(
                name: "Code",
                schema: "dataentry",
                table: "suppliers",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
            // Same pattern as Code: non-null TEXT, and existing rows receive the default.
            migrationBuilder.AddColumn<string>(
                name: "Account",
                schema: "dataentry",
                table: "suppliers",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
            migrationBuilder.AddColumn<string>(
                name: "BalanceType",
                schema: "dataentry",
                table: "suppliers",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
            migrationBuilder.AddColumn<string>(
                name: "CostType",
                schema: "dataentry",
                table: "suppliers",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
            // Bank and Branch are separate, independent columns; nothing here links their values.
            migrationBuilder.AddColumn<string>(
                name: "Bank",
                schema: "dataentry",
                table: "suppliers",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
            migrationBuilder.AddColumn<string>(
                name: "Branch",
                schema: "dataentry",
                table: "suppliers",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
            migrationBuilder.AddColumn<string>(
                name: "Source",
                schema: "dataentry",
                table: "suppliers",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
            migrationBuilder.AddColumn<string>(
                name: "Category",
                schema: "dataentry",
                table: "suppliers",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
            // The column calls are independent of each other, so their order only affects where
            // the columns appear in the table.
            migrationBuilder.AddColumn<string>(
                name: "Region",
                schema: "dataentry",
                table: "suppliers",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
            // Last of the ten additions; Down must drop every column added here, including this
            // one, to fully reverse Up.
            migrationBuilder.AddColumn<string>(
                name: "Division",
                schema: "dataentry",
                table: "suppliers",
                type: "TEXT",
                nullable: false,
                defaultValue: "");


        }

        /// <summary>
        /// Reverses Up by dropping the same ten columns by name. Every name must match Up exactly,
        /// or a column would be left behind or the drop would fail.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The drops follow the same order as the adds; no drop depends on another, so the
            // order could change.
            migrationBuilder.DropColumn(
                name: "Code",
                schema: "dataentry",
                table: "suppliers");
            migrationBuilder.DropColumn(
                name: "Account",
                schema: "dataentry",
                table: "suppliers");
            migrationBuilder.DropColumn(
                name: "BalanceType",
                schema: "dataentry",
                table: "suppliers");
            migrationBuilder.DropColumn(
                name: "CostType",
                schema: "dataentry",
                table: "suppliers");
            migrationBuilder.DropColumn(
                name: "Bank",
                schema: "dataentry",
                table: "suppliers");
            migrationBuilder.DropColumn(
                name: "Branch",
                schema: "dataentry",
                table: "suppliers");
            migrationBuilder.DropColumn(
                name: "Source",
                schema: "dataentry",
                table: "suppliers");
            migrationBuilder.DropColumn(
                name: "Category",
                schema: "dataentry",
                table: "suppliers");
            migrationBuilder.DropColumn(
                name: "Region",
                schema: "dataentry",
                table: "suppliers");
            // Final drop; after it, the suppliers table has none of the columns that Up added.
            migrationBuilder.DropColumn(
                name: "Division",
                schema: "dataentry",
                table: "suppliers");
        }
    }
}
