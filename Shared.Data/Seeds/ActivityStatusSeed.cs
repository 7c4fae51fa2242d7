/*
 * Seeds the two fixed activity statuses, active and inactive, into the EF Core model so migrations
 * insert them.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
namespace Shared.Data.Seeds;
internal class ActivityStatusSeed {
    public static void Seed(ModelBuilder modelBuilder) {
        modelBuilder.Entity<ActivityStatus>().HasData([
            new ActivityStatus {
                // HasData needs explicit key values, so ids and codes are taken from the
                // ActivityStatus constants.
                Id = ActivityStatus.ActiveId,
                Code = ActivityStatus.ActiveCode,
                Description = "Ativo"
            },
            new ActivityStatus {
                Id = ActivityStatus.InactiveId,
                Code = ActivityStatus.InactiveCode,
                Description = "Inativo"
            }
        ]);
    }
}
