using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250530040006_UpdatePackagingMaterialAllocationStockMovementType")]
    public partial class UpdatePackagingMaterialAllocationStockMovementType : Migration
    {
    }
}
