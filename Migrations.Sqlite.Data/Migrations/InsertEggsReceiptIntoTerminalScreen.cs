/*
 * Seeds three TerminalScreens rows, each with a fixed Id and a KeyCode, and removes them again on
 * rollback. Up adds all three in one InsertData call, stamped with CreateUser "migration" and one
 * fixed UTC time, with the other columns null. Down deletes each row by its Id, so those Ids must
 * match Up's exactly or rollback leaves rows behind.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class InsertEggsReceiptIntoTerminalScreen : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Values are positional: each row's ten entries follow the columns array order, Id
            // first and Table last. The timestamps are literals, so the seeded data doesn't depend
            // on when the migration runs.
            migrationBuilder.InsertData(
                table: "TerminalScreens",
                columns: new[] { "Id", "CreateDateTimeUTC", "CreateUser", "KeyCode", "LastUpdateDateTimeUTC", "LastUpdateUser", "LegacyDatastore", "LegacyKeyValue", "Project", "Table" },
                values: new object[,]
                {
                    { "32e642b8-f3df-4f10-ad1e-14dd542bd6ab", new DateTime(2025, 4, 16, 9, 7, 44, 59, DateTimeKind.Utc).AddTicks(2420), "migration", "C-EGGRECEIVENUMBER", new DateTime(2025, 4, 16, 9, 7, 44, 59, DateTimeKind.Utc).AddTicks(2420), null, null, null, null, null },
                    { "32e642c0-69ca-49f0-9930-7cd977b9d01c", new DateTime(2025, 4, 16, 9, 7, 44, 59, DateTimeKind.Utc).AddTicks(2420), "migration", "C-EGGRECEIVELOCATION", new DateTime(2025, 4, 16, 9, 7, 44, 59, DateTimeKind.Utc).AddTicks(2420), null, null, null, null, null },
                    { "32e642c3-1fdf-48f0-b2b5-e06f824bfa41", new DateTime(2025, 4, 16, 9, 7, 44, 59, DateTimeKind.Utc).AddTicks(2420), "migration", "C-FARMLICENSENUMBER", new DateTime(2025, 4, 16, 9, 7, 44, 59, DateTimeKind.Utc).AddTicks(2420), null, null, null, null, null }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only the Id is matched, so whatever row holds this Id is removed.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: "32e642b8-f3df-4f10-ad1e-14dd542bd6ab");

            // Removes the second seeded row, the C-EGGRECEIVELOCATION one.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: "32e642c0-69ca-49f0-9930-7cd977b9d01c");

            // Removes the last seeded row, the C-FARMLICENSENUMBER one.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: "32e642c3-1fdf-48f0-b2b5-e06f824bfa41");
        }
    }
}
