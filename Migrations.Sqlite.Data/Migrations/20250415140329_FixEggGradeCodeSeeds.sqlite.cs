/*
 * An Entity Framework Core migration for SQLite that sets the code column on four egg_grade rows,
 * picked by fixed guids, using raw SQL; Down clears those same rows.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250415140329_FixEggGradeCodeSeeds")]
    public partial class FixEggGradeCodeSeeds : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each UPDATE matches at most one row by guid, so a guid missing from the table
            // changes nothing and raises no error.
            migrationBuilder.Sql(@"
                UPDATE egg_grade SET code = 'SPECIAL' WHERE guid = '0196431d-2443-74b4-bb0b-459a6ffca47b';
                UPDATE egg_grade SET code = 'A' WHERE guid = '0196431f-830a-79b0-864e-ca12a8082e3e';
                UPDATE egg_grade SET code = 'AA' WHERE guid = '0196431f-f854-79da-89bd-fb2cfae9f79d';
                UPDATE egg_grade SET code = 'AAA' WHERE guid = '019643ed-76b9-7ec1-ad33-623bbb7700b2';
            ");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback writes NULL to code for all four guids rather than restoring whatever value
            // each row held before Up ran.
            migrationBuilder.Sql(@"
                UPDATE egg_grade SET code = NULL WHERE guid IN (
                    '0196431d-2443-74b4-bb0b-459a6ffca47b',
                    '0196431f-830a-79b0-864e-ca12a8082e3e',
                    '0196431f-f854-79da-89bd-fb2cfae9f79d',
                    '019643ed-76b9-7ec1-ad33-623bbb7700b2'
                );
            ");
        }
    }
}
