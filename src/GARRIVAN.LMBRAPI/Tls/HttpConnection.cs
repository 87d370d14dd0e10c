using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using Org.BouncyCastle.Crypto.Tls;
using Org.BouncyCastle.Security;
using GARRIVAN.Security;

namespace GARRIVAN.LMBRAPI.Tls
{
  /// <summary>
  /// One HTTP/1.1 connection to a gateway: TLS through BouncyCastle (LmbrTlsClient) for https,
  /// a bare socket for http. Sends one request at a time and reads the whole response.
  /// </summary>
  internal class HttpConnection : IDisposable
  {
    private static readonly SecureRandom rng = new SecureRandom();
    private TcpClient tcpClient;
    private Stream stream;
    private bool disposed;

    public IProgress<int> UploadProgress;
    internal string PoolKey { get; private set; }
    /// <summary>
    /// A socket that polls readable with no bytes available has been closed by the gateway. Such an
    /// idle connection must not be handed out again.
    /// </summary>
    internal bool IsUsable => !disposed && tcpClient.Connected && !(tcpClient.Client.Poll(0, SelectMode.SelectRead) && tcpClient.Available == 0);

    public static async Task<HttpConnection> OpenAsync(Uri uri, IX509CertProvider certProvider)
    {
      // PoolKey is computed from the same URI and provider the pool uses, so Return puts the
      // connection back under the key it was looked up by.
      var connection = new HttpConnection { PoolKey = HttpConnectionPool.Key(uri, certProvider), tcpClient = new TcpClient() };
      await connection.tcpClient.ConnectAsync(uri.Host, uri.Port).ConfigureAwait(false);
      connection.stream = connection.tcpClient.GetStream();
      if (uri.Scheme == Uri.UriSchemeHttps)
      {
        var protocol = new TlsClientProtocol(connection.stream, rng);
        // The BouncyCastle handshake blocks, so it runs on the thread pool.
        await Task.Run(() => protocol.Connect(new LmbrTlsClient(certProvider))).ConfigureAwait(false);
        // From here on, all reads and writes go through the TLS stream; writing to the raw socket
        // stream would corrupt the session.
        connection.stream = protocol.Stream;
      }
      return connection;
    }

    public async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
    {
      // Cancellation disposes the connection, which breaks any blocked read or write. The
      // registration ends with this block, so a later cancel cannot close a connection already
      // back in the pool.
      using (ct.Register(Dispose))
      {
        // A request without content still sends Content-Length: 0.
        var body = request.Content == null ? new byte[0] : await request.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
        var head = new StringBuilder($"{request.Method.Method} {request.RequestUri.PathAndQuery} HTTP/1.1\r\n");
        head.Append($"Host: {request.RequestUri.Authority}\r\n");
        foreach (var h in request.Headers.Concat(request.Content?.Headers ?? Enumerable.Empty<KeyValuePair<string, IEnumerable<string>>>()))
        {
          // Host and Content-Length are written from the URI and the body, so the request's own
          // copies are skipped to keep them from appearing twice.
          if (!h.Key.Equals("Host", StringComparison.OrdinalIgnoreCase) && !h.Key.Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
            head.Append($"{h.Key}: {string.Join(", ", h.Value)}\r\n");
        }
        head.Append($"Content-Length: {body.Length}\r\n\r\n");
        // Non-ASCII characters in header values become '?' in this encoding.
        var headBytes = Encoding.ASCII.GetBytes(head.ToString());
        stream.Write(headBytes, 0, headBytes.Length);

        // The body goes in pieces so a large upload (firmware) can report its progress.
        const int piece = 16384;
        for (int sent = 0; sent < body.Length; sent += piece)
        {
          stream.Write(body, sent, Math.Min(piece, body.Length - sent));
          // A 40000-byte body reports 40, 81, then 100. An empty body never enters the loop, so
          // nothing is reported and nothing is divided by zero.
          UploadProgress?.Report((int)(100L * Math.Min(sent + piece, body.Length) / body.Length));
        }
        stream.Flush();

        return ReadResponse(request);
      }
    }

    private HttpResponseMessage ReadResponse(HttpRequestMessage request)
    {
      var statusLine = ReadLine() ?? throw new IOException("The gateway closed the connection.");
      // The split is capped at three parts so the reason phrase keeps its spaces: "HTTP/1.1 404
      // Not Found" gives "HTTP/1.1", "404", "Not Found".
      var parts = statusLine.Split(new[] { ' ' }, 3);
      if (parts.Length < 2 || !parts[0].StartsWith("HTTP/"))
        throw new HttpRequestException($"Invalid response: {statusLine}");

      var headers = new List<KeyValuePair<string, string>>();
      // The headers end at the blank line, or at the end of the stream. Lines without a colon are
      // skipped.
      for (var line = ReadLine(); !string.IsNullOrEmpty(line); line = ReadLine())
      {
        int colon = line.IndexOf(':');
        if (colon > 0)
          headers.Add(new KeyValuePair<string, string>(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim()));
      }
      // When a header repeats, its last value wins.
      string Header(string name) => headers.LastOrDefault(h => h.Key.Equals(name, StringComparison.OrdinalIgnoreCase)).Value;

      byte[] body;
      bool close = (Header("Connection") ?? "").Equals("close", StringComparison.OrdinalIgnoreCase);
      // Chunked is checked first, so it takes precedence over a Content-Length sent with it.
      if ((Header("Transfer-Encoding") ?? "").IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
      {
        var ms = new MemoryStream();
        // Chunk sizes are hex, with any extension after ';' ignored; "1a" is 26 bytes. The
        // ReadLine after each chunk eats its trailing CRLF, and a zero size ends the body.
        for (int size; (size = Convert.ToInt32(ReadLine().Split(';')[0].Trim(), 16)) > 0; ReadLine())
          ms.Write(ReadExact(size), 0, size);
        // Skips any trailer lines up to the final blank line, leaving the stream at the start of
        // the next response.
        while (!string.IsNullOrEmpty(ReadLine())) { }
        body = ms.ToArray();
      }
      else if (Header("Content-Length") is string length)
      {
        body = ReadExact(int.Parse(length));
      }
      else
      {
        // With neither length nor chunking, the body runs to the end of the stream, so the
        // connection cannot be reused and is closed.
        var ms = new MemoryStream();
        stream.CopyTo(ms);
        body = ms.ToArray();
        close = true;
      }

      // The status text is cast as is, so codes the enum does not name still come through.
      var response = new HttpResponseMessage((HttpStatusCode)int.Parse(parts[1]))
      {
        ReasonPhrase = parts.Length > 2 ? parts[2] : string.Empty,
        RequestMessage = request,
        Content = new ByteArrayContent(body),
      };
      foreach (var h in headers)
      {
        // HttpResponseMessage keeps content headers only on Content.Headers, so TypeOf routes them
        // there.
        if (TypeOf(h.Key) == HttpHeaderType.Content)
          response.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
        else
          response.Headers.TryAddWithoutValidation(h.Key, h.Value);
      }

      // The connection goes back to the pool only after the whole body has been read, so the next
      // request never starts mid-response.
      if (close)
        Dispose();
      else
        HttpConnectionPool.Return(this);
      return response;
    }

    private static HttpHeaderType TypeOf(string name) =>
      name.StartsWith("Content-", StringComparison.OrdinalIgnoreCase) || name.Equals("Expires", StringComparison.OrdinalIgnoreCase) || name.Equals("Last-Modified", StringComparison.OrdinalIgnoreCase)
        ? HttpHeaderType.Content : HttpHeaderType.Response;

    private string ReadLine()
    {
      var bytes = new List<byte>();
      // Reads one byte at a time so nothing past the line is buffered away from the body read that
      // follows. CR is dropped, and end of stream gives the partial line, or null if nothing was
      // read.
      for (int b; (b = stream.ReadByte()) != '\n';)
      {
        if (b < 0)
          return bytes.Count == 0 ? null : Encoding.ASCII.GetString(bytes.ToArray());
        if (b != '\r')
          bytes.Add((byte)b);
      }
      return Encoding.ASCII.GetString(bytes.ToArray());
    }

    private byte[] ReadExact(int count)
    {
      var buffer = new byte[count];
      // Read may return fewer bytes than asked, so the loop runs until count bytes are in. A zero
      // read means the stream ended.
      for (int read = 0, n; read < count; read += n)
      {
        n = stream.Read(buffer, read, count - read);
        if (n <= 0)
          throw new IOException("The gateway closed the connection mid-response.");
      }
      return buffer;
    }

    public void Dispose()
    {
      // Dispose can be reached from both the cancellation callback and ReadResponse; the flag
      // makes a second call do nothing.
      if (disposed)
        return;
      disposed = true;
      stream?.Dispose();
      tcpClient?.Dispose();
    }
  }
}
