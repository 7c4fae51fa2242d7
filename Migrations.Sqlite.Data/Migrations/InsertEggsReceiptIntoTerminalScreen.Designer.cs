using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250416090744_InsertEggsReceiptIntoTerminalScreen")]
    public partial class InsertEggsReceiptIntoTerminalScreen : Migration
    {
        /// <summary>
        /// TerminalScreens is not an entity of AppDbContext, so the column types of its data
        /// operations come from this table. SQLite drops a column by rebuilding its table from the
        /// model before the drop, so the Down of CreateSupplierLayingHouse takes suppliers from
        /// here.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            BuildTerminalScreens(modelBuilder);
            modelBuilder.Entity("suppliers", b =>
            {
                b.Property<Guid>("Id").HasColumnType("TEXT");
                b.Property<string>("Name").IsRequired().HasColumnType("TEXT");
                b.HasKey("Id");
                b.ToTable("suppliers", "dataentry");
            });
        }

        /// <summary>
        /// The TerminalScreens table, as InitialCreate makes it.
        /// </summary>
        internal static void BuildTerminalScreens(ModelBuilder modelBuilder)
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
