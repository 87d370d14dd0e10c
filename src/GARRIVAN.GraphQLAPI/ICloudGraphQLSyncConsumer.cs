/*
 * Declares group create, list, update and delete calls layered on the V2 sync consumer contract;
 * each cancellation token defaults, so callers of the interface may omit it.
 */
using GARRIVAN.GraphQLAPI.Models;
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.GraphQLAPI
{
    public interface ICloudGraphQLSyncConsumer : ICloudV2SyncConsumer
    {
        Task<TagGroupCreateResponse> CreateGroup(CloudGroup group, CancellationToken cancellationToken = default);
        Task<IEnumerable<CloudGroup>> GetSiteGroups(CancellationToken cancellationToken = default);
        Task<TagGroupUpdateResponse> UpdateGroup(CloudGroup group, CancellationToken cancellationToken = default);
        Task<TagGroupDeleteResponse> DeleteGroup(string groupId, CancellationToken cancellationToken = default);
    }
}
