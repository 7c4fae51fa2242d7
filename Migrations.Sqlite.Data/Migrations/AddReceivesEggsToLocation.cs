using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250421140853_AddReceivesEggsToLocation")]
    public partial class AddReceivesEggsToLocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing locations do not receive eggs until they are marked so.
            migrationBuilder.AddColumn<bool>(
                name: "ReceivesEggs",
                table: "Locations",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Every location's ReceivesEggs value is lost; running Up again sets all of them back
            // to false, so locations must be marked again.
            migrationBuilder.DropColumn(
                name: "ReceivesEggs",
                table: "Locations");
        }
    }
}
