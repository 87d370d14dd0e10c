using System.Collections.Concurrent;
using System.Net.Http;
using GARRIVAN.Security;

namespace GARRIVAN.LMBRAPI.Tls
{
  /// <summary>
  /// Keeps idle gateway connections per scheme, host, port and client certificate provider; a
  /// connection returns itself here
  /// after it has read a whole response that did not ask to close.
  /// </summary>
  internal static class HttpConnectionPool
  {
    private static readonly ConcurrentDictionary<string, ConcurrentBag<HttpConnection>> idle = new ConcurrentDictionary<string, ConcurrentBag<HttpConnection>>();

    internal static string Key(Uri uri, IX509CertProvider certProvider) =>
      $"{uri.Scheme}://{uri.Host}:{uri.Port}#{(certProvider == null ? 0 : System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(certProvider))}";

    public static async Task<HttpConnection> GetConnection(HttpRequestMessage request, IX509CertProvider certProvider)
    {
      var bag = idle.GetOrAdd(Key(request.RequestUri, certProvider), _ => new ConcurrentBag<HttpConnection>());
      while (bag.TryTake(out var connection))
      {
        if (connection.IsUsable)
          return connection;
        connection.Dispose();
      }
      return await HttpConnection.OpenAsync(request.RequestUri, certProvider).ConfigureAwait(false);
    }

    internal static void Return(HttpConnection connection) =>
      idle.GetOrAdd(connection.PoolKey, _ => new ConcurrentBag<HttpConnection>()).Add(connection);
  }
}
