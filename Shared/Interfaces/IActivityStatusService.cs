using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Common.Entities;

namespace Shared.Interfaces;

/// <summary>
/// Service for managing activity statuses
/// </summary>
public interface IActivityStatusService
{
        /// <summary>
        /// Get all activity statuses
        /// </summary>
        /// <param name="includes">Navigation properties to include</param>
        /// <param name="includeDeleted">Whether to include soft-deleted entities</param>
        /// <returns>Collection of activity statuses</returns>
        Task<List<ActivityStatus>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
}
