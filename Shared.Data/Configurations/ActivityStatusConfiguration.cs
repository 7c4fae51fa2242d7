/*
 * Maps ActivityStatus using only the base configuration, adding no settings.
 */
using Shared.Common.Entities;
namespace Shared.Data.Configurations;
internal class ActivityStatusConfiguration : BaseEntityConfiguration<ActivityStatus> {
    public ActivityStatusConfiguration() : base() {
    }
}
