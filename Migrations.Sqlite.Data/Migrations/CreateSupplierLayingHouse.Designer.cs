using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class CreateSupplierLayingHouse
    {
        /// <summary>
        /// SQLite drops a column by rebuilding its table from the model before the drop, so the
        /// Down of AddReceivesEggsToLocation takes Locations from here.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity("Locations", b =>
            {
                b.Property<Guid>("Id").HasColumnType("TEXT");
                b.Property<string>("Name").IsRequired().HasColumnType("TEXT");
                b.Property<bool>("IsDeleted").HasColumnType("INTEGER");
                b.HasKey("Id");
                b.ToTable("Locations");
            });
        }
    }
}
