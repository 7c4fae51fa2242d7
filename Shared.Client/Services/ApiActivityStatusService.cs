using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services
{
    /// <summary>
    /// Holds no state besides the client.
    /// </summary>
    public class ApiActivityStatusService : IActivityStatusService
    {
        #region Constructors

        public ApiActivityStatusService(IApiClient apiCLient)
        {
            _apiClient = apiCLient;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets all activityStatus items.
        /// </summary>
        /// <param name="includes">Related data to be included.</param>
        /// <param name="includeDeleted">Flag to state if deleted items should be included in results.</param>
        /// <returns>A list of items.</returns>
        public async Task<List<ActivityStatus>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            // Both arguments go to the hub call unchanged, so a null includes array and the false
            // default reach the server as given; any filtering of deleted items or related data
            // happens there.
            return await _apiClient.Hub.ActivityStatus_GetAllAsync(includes, includeDeleted);
        }
        #endregion

        #region Fields
        private readonly IApiClient _apiClient;
        #endregion
    }
}
