// Stand-in for the GraphQL.Client library (no registry here serves it): only the members that
// CloudGraphQLSyncConsumer calls. It POSTs {query, variables} as JSON over the HttpClient it is
// given and reads the {data, errors} answer with Newtonsoft.Json.
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace GraphQL
{
    public class GraphQLRequest
    {
        [JsonProperty("query")]
        public string Query { get; set; }

        [JsonProperty("variables")]
        public object Variables { get; set; }
    }

    public class GraphQLError
    {
        [JsonProperty("message")]
        public string Message { get; set; }
    }

    public class GraphQLResponse<T>
    {
        [JsonProperty("data")]
        public T Data { get; set; }

        [JsonProperty("errors")]
        public GraphQLError[] Errors { get; set; }
    }
}

namespace GraphQL.Client.Serializer.Newtonsoft
{
    public class NewtonsoftJsonSerializer
    {
        public string SerializeToString(GraphQLRequest request) => JsonConvert.SerializeObject(request);

        public GraphQLResponse<T> Deserialize<T>(string json) => JsonConvert.DeserializeObject<GraphQLResponse<T>>(json);
    }
}

namespace GraphQL.Client.Http
{
    using GraphQL.Client.Serializer.Newtonsoft;

    public class GraphQLHttpClientOptions
    {
        public Uri EndPoint { get; set; }
    }

    public class GraphQLHttpClient
    {
        private readonly GraphQLHttpClientOptions options;
        private readonly NewtonsoftJsonSerializer serializer;
        private readonly HttpClient httpClient;

        public GraphQLHttpClient(GraphQLHttpClientOptions options, NewtonsoftJsonSerializer serializer, HttpClient httpClient)
        {
            this.options = options;
            this.serializer = serializer;
            this.httpClient = httpClient;
        }

        public Task<GraphQLResponse<T>> SendQueryAsync<T>(GraphQLRequest request, CancellationToken cancellationToken = default) => Send<T>(request, cancellationToken);

        public Task<GraphQLResponse<T>> SendMutationAsync<T>(GraphQLRequest request, CancellationToken cancellationToken = default) => Send<T>(request, cancellationToken);

        private async Task<GraphQLResponse<T>> Send<T>(GraphQLRequest request, CancellationToken cancellationToken)
        {
            var content = new StringContent(serializer.SerializeToString(request), Encoding.UTF8, "application/json");
            using (var response = await httpClient.PostAsync(options.EndPoint, content, cancellationToken).ConfigureAwait(false))
            {
                string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    // This throws HttpRequestException, unlike GraphQL.Client, which throws its
                    // own GraphQLHttpRequestException for a failed status.
                    throw new HttpRequestException($"GraphQL request failed: {(int)response.StatusCode} {response.ReasonPhrase} {body}");
                }
                return serializer.Deserialize<T>(body);
            }
        }
    }
}
