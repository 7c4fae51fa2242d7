/*
 * Repository of ActivityStatus, with no members beyond the shared base ones.
 */
using Shared.Common.Entities;

namespace Shared.DB.Interfaces;

public interface IActivityStatusRepository : IBaseEntityRepository<ActivityStatus>
{
}
