/*
 * Replaces the platform transport with connections taken from HttpConnectionPool, which are set up
 * with the supplied IX509CertProvider. SendAsync moves the work to the thread pool, and
 * SendAsyncCore loops: fetch a connection, attach the progress reporter, ask for keep-alive and
 * send. A connection that fails with an HttpRequestException or IOException is disposed and
 * another attempt starts at once; other exceptions propagate.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

using Rsa = Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters;
using Org.BouncyCastle.Crypto.Parameters;

using GARRIVAN.Security;
using TimeZoneConverter;

namespace GARRIVAN.LMBRAPI.Tls
{
  public class BCHttpClientHandler : HttpMessageHandler
  {
    IX509CertProvider certProvider;

    /// <summary>
    /// Public field copied onto each connection just before sending, so it must be assigned before
    /// the request is made.
    /// </summary>
    public IProgress<int> UploadProgress;

    public BCHttpClientHandler(IX509CertProvider certProvider)
    {
      this.certProvider = certProvider;
    }

    protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
    {
      // Runs the send loop on the thread pool rather than on the caller's context.
      return Task.Run(async () => await SendAsyncCore(request, ct).ConfigureAwait(false));
    }

    private async Task<HttpResponseMessage> SendAsyncCore(HttpRequestMessage request, CancellationToken ct)
    {
      HttpResponseMessage response = null;
      HttpConnection connection = null;
      bool isComplete = false;
      // Retries with no delay until a response arrives or cancellation is requested. If cancelled
      // before success, this throws an OperationCanceledException.
      while (!isComplete && !ct.IsCancellationRequested)
      {
        try
        {
          connection = await HttpConnectionPool.GetConnection(request, certProvider).ConfigureAwait(false);
          
          connection.UploadProgress = UploadProgress;

          // Runs on every attempt against the same request object, asking that the connection stay
          // open after the response.
          request.Headers.Connection.Add("keep-alive");

          response = await connection.SendAsync(request, ct).ConfigureAwait(false);

          isComplete = true;
        }
        catch (HttpRequestException)
        {
          // Disposes the failed connection before the loop fetches another one for the next
          // attempt.
          connection?.Dispose();
        }
        catch (IOException)
        {
          connection?.Dispose();
        }
      }

      if (!isComplete)
        ct.ThrowIfCancellationRequested();

      return response;
    }
  }
}
