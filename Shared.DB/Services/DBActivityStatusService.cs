/*
 * Service for ActivityStatus entities that adds no behavior and builds the generic base service
 * from the context, repository and event store.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services
{
    public class DBActivityStatusService : DBBaseEntityService<ActivityStatus>, IActivityStatusService
    {
        /// <summary>
        /// Forwards all three dependencies unchanged to the base constructor.
        /// </summary>
        public DBActivityStatusService(
            AppDbContext dbContext,
            IActivityStatusRepository activityStatusRepository,
            IEntityEventStore entityEventStore)
            : base(dbContext, activityStatusRepository, entityEventStore) { }
    }
}
