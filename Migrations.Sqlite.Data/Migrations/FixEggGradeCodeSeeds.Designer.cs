using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class FixEggGradeCodeSeeds
    {
        /// <summary>
        /// The Down of InsertEggsReceiptIntoTerminalScreen deletes its TerminalScreens rows with
        /// the column types of this table.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            InsertEggsReceiptIntoTerminalScreen.BuildTerminalScreens(modelBuilder);
        }
    }
}
