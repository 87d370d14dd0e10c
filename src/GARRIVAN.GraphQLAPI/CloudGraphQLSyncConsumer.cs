using GraphQL;
using GraphQL.Client.Http;
using GraphQL.Client.Serializer.Newtonsoft;
using GARRIVAN.GraphQLAPI.Models;
using GARRIVAN.LMBRAPI;
using Logging;

namespace GARRIVAN.GraphQLAPI
{
    public class CloudGraphQLSyncConsumer : CloudV2SyncConsumer, ICloudGraphQLSyncConsumer
    {
        public static string GraphQLUrl { get; set; }

        private GraphQLHttpClient? gQLHttpClient;

        public CloudGraphQLSyncConsumer(string siteId) : base(siteId)
        {
        }

        public async Task<TagGroupCreateResponse> CreateGroup(CloudGroup group, CancellationToken cancellationToken)
        {
            var request = new GraphQLRequest
            {
                Query = "mutation ($group: GroupCreateInput!) { addGroup (input: $group) { description devices locationID mask name siteID } }",
                Variables = new { group = group }
            };

            return await SendGraphQLMutationRequest<TagGroupCreateResponse>(request, cancellationToken);
        }

        public async Task<TagGroupUpdateResponse> UpdateGroup(CloudGroup group, CancellationToken cancellationToken)
        {
            var request = new GraphQLRequest
            {
                Query = "mutation ($group: GroupUpdateInput!){ updateGroup (input: $group) { id name description devices siteID } }",
                Variables = new { group = new CloudGroupUpdate(group) }
            };

            return await SendGraphQLMutationRequest<TagGroupUpdateResponse>(request, cancellationToken);
        }

        public async Task<TagGroupDeleteResponse> DeleteGroup(string groupId, CancellationToken cancellationToken)
        {
            var request = new GraphQLRequest
            {
                Query = $@"mutation {{ deleteGroup (id: ""{EscapeGraphQLString(groupId)}"") {{ id description devices locationID name siteID }} }}"
            };

            return await SendGraphQLMutationRequest<TagGroupDeleteResponse>(request, cancellationToken);
        }

        public async Task<IEnumerable<CloudGroup>> GetSiteGroups(CancellationToken cancellationToken)
        {
            var request = new GraphQLRequest
            {
                Query = $@"{{group(siteID: ""{EscapeGraphQLString(Site)}"") {{ id, siteID, name, description, locationID, devices, mask }}}}"
            };

            var result = await SendGraphQLQueryRequest<TagGroups>(request, cancellationToken);

            return result?.Group ?? Enumerable.Empty<CloudGroup>();
        }

        private static string? EscapeGraphQLString(string? value)
        {
            return value?.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        private async Task<T?> SendGraphQLMutationRequest<T>(GraphQLRequest graphQLRequest, CancellationToken cancellationToken)
        {
            try
            {
                InitGraphQLHttpClient();

                var response = await gQLHttpClient!.SendMutationAsync<T>(graphQLRequest, cancellationToken).ConfigureAwait(false);

                if (response.Errors != null)
                {
                    Logger.Log(LogType.Error, string.Join(",", response.Errors.Select(e => e.Message)),
                        null, nameof(SendGraphQLMutationRequest));

                    return default;
                }

                return response.Data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private async Task<T?> SendGraphQLQueryRequest<T>(GraphQLRequest graphQLRequest, CancellationToken cancellationToken)
        {
            try
            {
                InitGraphQLHttpClient();

                var response = await gQLHttpClient!.SendQueryAsync<T>(graphQLRequest, cancellationToken).ConfigureAwait(false);

                if (response.Errors != null)
                {
                    Logger.Log(LogType.Error, string.Join(",", response.Errors.Select(e => e.Message)), 
                        null, nameof(SendGraphQLQueryRequest));

                    return default;
                }

                return response.Data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void InitGraphQLHttpClient()
        {
            if (gQLHttpClient == null)
            {
                gQLHttpClient = new GraphQLHttpClient
                     (
                         new GraphQLHttpClientOptions()
                         {
                             EndPoint = new Uri(GraphQLUrl, UriKind.Absolute)
                         },
                         new NewtonsoftJsonSerializer(),
                         HttpClient
                     );
            }
        }
    }
}
