/*
 * Builds the starting SQLite schema: the model's tables, the two seeded activity statuses, and
 * four tables outside the model in the shape that later migrations alter. Every table keys on a
 * Guid Id stored as TEXT, except egg_grade, keyed on a string guid column, and TerminalScreens,
 * keyed on a string Id. Booleans are INTEGER and most decimals TEXT, which is how the SQLite
 * provider stores those types. Each of the first eleven tables carries an IsDeleted flag, and the
 * one filtered index leaves out rows with that flag set. Down drops everything in the reverse of
 * the creation order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <summary>
    /// Creates the tables of the model, with the two seeded activity statuses, and the tables that
    /// the later migrations change, in their shape before those migrations.
    /// </summary>
    [DbContext(typeof(AppDbContext))]
    [Migration("20250414120000_InitialCreate")]
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Activity statuses hold only a code, a description and the flag; the two rows seeded
            // further down go into this table.
            migrationBuilder.CreateTable(
                name: "ActivityStatuses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_ActivityStatuses", x => x.Id));

            // Counters are kept per production date; PackingCenterLocationId and SeriesId are
            // nullable and carry no foreign key in this migration, and NextNumber is a plain
            // integer column.
            migrationBuilder.CreateTable(
                name: "LotSequenceCounters",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ProductionDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    PackingCenterLocationId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SeriesId = table.Column<Guid>(type: "TEXT", nullable: true),
                    NextNumber = table.Column<int>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_LotSequenceCounters", x => x.Id));

            // ProductTypes and UOMCategories are created before UOMs and Products, the tables
            // whose foreign keys point at them.
            migrationBuilder.CreateTable(
                name: "ProductTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_ProductTypes", x => x.Id));

            migrationBuilder.CreateTable(
                name: "UOMCategories",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_UOMCategories", x => x.Id));

            // CategoryId is nullable, so a unit may have no category; when it is set, the foreign
            // key ties it to a UOMCategories row.
            migrationBuilder.CreateTable(
                name: "UOMs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    CategoryId = table.Column<Guid>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UOMs", x => x.Id);
                    // No delete action is given here, so removing a category does not cascade to
                    // its units.
                    table.ForeignKey("FK_UOMs_UOMCategories_CategoryId", x => x.CategoryId, "UOMCategories", "Id");
                });

            migrationBuilder.CreateTable(
                name: "Products",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    ProductTypeId = table.Column<Guid>(type: "TEXT", nullable: true),
                    UOMId = table.Column<Guid>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // A product may lack a type or a unit: both keys are nullable, and each points
                    // at its own table.
                    table.PrimaryKey("PK_Products", x => x.Id);
                    table.ForeignKey("FK_Products_ProductTypes_ProductTypeId", x => x.ProductTypeId, "ProductTypes", "Id");
                    table.ForeignKey("FK_Products_UOMs_UOMId", x => x.UOMId, "UOMs", "Id");
                });

            migrationBuilder.CreateTable(
                name: "Locations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Locations", x => x.Id));

            // StockMovements records a quantity per product and location; unlike those of
            // Products, its ProductId and LocationId have no foreign key constraints in this
            // migration.
            migrationBuilder.CreateTable(
                name: "StockMovements",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ProductId = table.Column<Guid>(type: "TEXT", nullable: true),
                    LocationId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Quantity = table.Column<decimal>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_StockMovements", x => x.Id));

            // Quantity here is NUMERIC with precision 18 and scale 6, not TEXT like the quantity
            // columns of StockMovements and PackagingMaterialAllocations.
            migrationBuilder.CreateTable(
                name: "ProductPackagingTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    Quantity = table.Column<decimal>(type: "NUMERIC", precision: 18, scale: 6, nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_ProductPackagingTypes", x => x.Id));

            // Lots holds only a code; the links between lots live in PackagingMaterialAllocations.
            migrationBuilder.CreateTable(
                name: "Lots",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Lots", x => x.Id));

            // StockMovementType is added later by AddStockMovementTypeToPackagingMaterialAllocation.
            migrationBuilder.CreateTable(
                name: "PackagingMaterialAllocations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    LotId = table.Column<Guid>(type: "TEXT", nullable: true),
                    OutputLotId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Quantity = table.Column<decimal>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Both foreign keys point at Lots: LotId is the input lot and OutputLotId the
                    // lot it is allocated to, which is how the traceability tree reads them; both
                    // are nullable, so an allocation may name only one side.
                    table.PrimaryKey("PK_PackagingMaterialAllocations", x => x.Id);
                    table.ForeignKey("FK_PackagingMaterialAllocations_Lots_LotId", x => x.LotId, "Lots", "Id");
                    table.ForeignKey("FK_PackagingMaterialAllocations_Lots_OutputLotId", x => x.OutputLotId, "Lots", "Id");
                });

            // Tables outside the model that the later migrations change: egg grade codes are set by
            // FixEggGradeCodeSeeds, TerminalScreens rows by InsertEggsReceiptIntoTerminalScreen,
            // supplier columns by CreateSupplierLayingHouse and BaseQuantity by AddBaseQuantityToBOM.
            migrationBuilder.CreateTable(
                name: "egg_grade",
                columns: table => new
                {
                    guid = table.Column<string>(type: "TEXT", nullable: false),
                    code = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_egg_grade", x => x.guid));

            // TerminalScreens keys on a string Id rather than a Guid and stores its create and
            // update times as TEXT; besides the Id and those two timestamps, KeyCode is the only
            // required column.
            migrationBuilder.CreateTable(
                name: "TerminalScreens",
                columns: table => new
                {
                    Id = table.Column<string>(type: "TEXT", nullable: false),
                    CreateDateTimeUTC = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreateUser = table.Column<string>(type: "TEXT", nullable: true),
                    KeyCode = table.Column<string>(type: "TEXT", nullable: false),
                    LastUpdateDateTimeUTC = table.Column<DateTime>(type: "TEXT", nullable: false),
                    LastUpdateUser = table.Column<string>(type: "TEXT", nullable: true),
                    LegacyDatastore = table.Column<string>(type: "TEXT", nullable: true),
                    LegacyKeyValue = table.Column<string>(type: "TEXT", nullable: true),
                    Project = table.Column<string>(type: "TEXT", nullable: true),
                    Table = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_TerminalScreens", x => x.Id));

            // The dataentry schema is given here and again to DropTable in Down, so both name the
            // same table.
            migrationBuilder.CreateTable(
                name: "suppliers",
                schema: "dataentry",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_suppliers", x => x.Id));

            // BillOfMaterials starts with just an Id and a nullable ProductId that carries no
            // foreign key.
            migrationBuilder.CreateTable(
                name: "BillOfMaterials",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ProductId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_BillOfMaterials", x => x.Id));

            // The column types are listed with the values, so the insert can be written without
            // looking them up in a model; both rows start as not deleted.
            migrationBuilder.InsertData(
                table: "ActivityStatuses",
                columns: new[] { "Id", "Code", "Description", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("502d2ab7-2356-476a-92c9-e77637c5b642"), "active", "Ativo", false },
                    { new Guid("e0eab567-66ba-4db1-8c07-fe61d6592baf"), "inactive", "Inativo", false }
                });

            // A plain index on ProductionDate serves lookups by date over all rows, which the
            // filtered index below cannot serve for queries that do not exclude deleted rows.
            migrationBuilder.CreateIndex(name: "IX_LotSequenceCounters_ProductionDate", table: "LotSequenceCounters", column: "ProductionDate");
            // At most one live counter may exist per date, location and series. Because the filter
            // leaves soft-deleted rows out of the uniqueness check, a counter can be marked
            // deleted and a new one added with the same three values.
            migrationBuilder.CreateIndex(
                name: "IX_LotSequenceCounters_ProductionDate_PackingCenterLocationId_SeriesId",
                table: "LotSequenceCounters",
                columns: new[] { "ProductionDate", "PackingCenterLocationId", "SeriesId" },
                unique: true,
                filter: "IsDeleted = 0");
            // Each foreign key column gets its own index, so the rows that point at a given
            // category, type, unit or lot can be found without scanning the whole table.
            migrationBuilder.CreateIndex(name: "IX_UOMs_CategoryId", table: "UOMs", column: "CategoryId");
            migrationBuilder.CreateIndex(name: "IX_Products_ProductTypeId", table: "Products", column: "ProductTypeId");
            migrationBuilder.CreateIndex(name: "IX_Products_UOMId", table: "Products", column: "UOMId");
            // Each end of the allocation link has its own index, so the inputs of an output lot
            // and the outputs that used an input lot can both be found by index.
            migrationBuilder.CreateIndex(name: "IX_PackagingMaterialAllocations_LotId", table: "PackagingMaterialAllocations", column: "LotId");
            migrationBuilder.CreateIndex(name: "IX_PackagingMaterialAllocations_OutputLotId", table: "PackagingMaterialAllocations", column: "OutputLotId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Tables are dropped in the exact reverse of their creation, so each table that holds
            // a foreign key goes before the table it references: allocations before Lots, Products
            // before UOMs and ProductTypes, and UOMs before UOMCategories.
            migrationBuilder.DropTable(name: "BillOfMaterials");
            migrationBuilder.DropTable(name: "suppliers", schema: "dataentry");
            migrationBuilder.DropTable(name: "TerminalScreens");
            migrationBuilder.DropTable(name: "egg_grade");
            migrationBuilder.DropTable(name: "PackagingMaterialAllocations");
            migrationBuilder.DropTable(name: "Lots");
            migrationBuilder.DropTable(name: "ProductPackagingTypes");
            migrationBuilder.DropTable(name: "StockMovements");
            migrationBuilder.DropTable(name: "Locations");
            migrationBuilder.DropTable(name: "Products");
            migrationBuilder.DropTable(name: "UOMs");
            migrationBuilder.DropTable(name: "UOMCategories");
            migrationBuilder.DropTable(name: "ProductTypes");
            migrationBuilder.DropTable(name: "LotSequenceCounters");
            // Dropping ActivityStatuses last also removes the two seeded rows.
            migrationBuilder.DropTable(name: "ActivityStatuses");
        }
    }
}
