/*
 * Creates the PackSpecWarehouses table on Up and drops it on Down. Each row pairs a pack
 * specification with a warehouse location by their Guid ids, which are stored as TEXT.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class PackSpecWarehouses : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // One row per warehouse location of a pack specification.
            migrationBuilder.CreateTable(
                name: "PackSpecWarehouses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    PackSpecId = table.Column<Guid>(type: "TEXT", nullable: false),
                    LocationId = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Id alone is the key, so the same specification and location pair may appear
                    // in more than one row.
                    table.PrimaryKey("PK_PackSpecWarehouses", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes every pairing row, and Down keeps none of them.
            migrationBuilder.DropTable(
                name: "PackSpecWarehouses");
        }
    }
}
