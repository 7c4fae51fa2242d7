using System;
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
            modelBuilder.Entity("TerminalScreens", b =>
            {
                b.Property<string>("Id").HasColumnType("TEXT");
                b.Property<DateTime>("CreateDateTimeUTC").HasColumnType("TEXT");
                b.Property<string>("CreateUser").HasColumnType("TEXT");
                b.Property<string>("KeyCode").HasColumnType("TEXT");
                b.Property<DateTime>("LastUpdateDateTimeUTC").HasColumnType("TEXT");
                b.Property<string>("LastUpdateUser").HasColumnType("TEXT");
                b.Property<string>("LegacyDatastore").HasColumnType("TEXT");
                b.Property<string>("LegacyKeyValue").HasColumnType("TEXT");
                b.Property<string>("Project").HasColumnType("TEXT");
                b.Property<string>("Table").HasColumnType("TEXT");
                b.HasKey("Id");
                b.ToTable("TerminalScreens");
            });
        }
    }
}
