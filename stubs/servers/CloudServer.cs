// Stand-in for the maker's cloud services (sign-in, sites, users, firmware lists, templates,
// certificate signing, site recovery, the v2 site sync, GraphQL groups and the utility site registry). Not the
// real service: a small HTTP server on 127.0.0.1 that keeps everything in memory. Tokens are JWTs
// signed with a secret it makes at start; certificates come from a CA it makes at start.
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto.Tls;
using Org.BouncyCastle.Security;

namespace StandInServers;

public partial class CloudServer : IDisposable
{
    public sealed class Request
    {
        public string Method, Path;
        public System.Collections.Specialized.NameValueCollection Query, Form;
        public Dictionary<string, string> Headers = new(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = [];
        public string Text => Encoding.UTF8.GetString(Body);
        public string User;   // e-mail of the signed-in user, when the token was good
    }

    public sealed class Response
    {
        public int Status = 200;
        public string ContentType = "application/json";
        public byte[] Body = [];
        public Dictionary<string, string> Headers = new();
    }

    private delegate Response Handler(Request request, Match match);

    private readonly List<(string Method, Regex Path, bool SignedIn, Handler Handler)> routes = new();
    private readonly TcpListener listener;
    private readonly byte[] secret = new byte[32];
    private readonly object sync = new();

    public int Port { get; }

    public static CloudServer Start(int port) => new CloudServer(port);

    private CloudServer(int port)
    {
        using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(secret);
        MakeCertificateAuthority();
        AddAccountRoutes();
        AddSiteRoutes();
        AddServiceRoutes();
        AddSecurityRoutes();
        AddSyncRoutes();
        AddHorizonRoutes();
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        Task.Run(AcceptLoop);
    }

    public void Dispose() => listener.Stop();

    private void Route(string method, string pattern, bool signedIn, Handler handler) =>
        routes.Add((method, new Regex("^/" + pattern + "$", RegexOptions.IgnoreCase), signedIn, handler));

    #region HTTP over TCP
    private async Task AcceptLoop()
    {
        while (true)
        {
            TcpClient tcp;
            try { tcp = await listener.AcceptTcpClientAsync(); }
            catch (ObjectDisposedException) { return; }
            catch (SocketException) { return; }
            _ = Task.Run(() => Serve(tcp));
        }
    }

    private void Serve(TcpClient tcp)
    {
        using (tcp)
        {
            try
            {
                Stream stream = OpenStream(tcp);
                var reader = new BufferedStream(stream);
                while (ReadRequest(reader, stream) is Request request)
                {
                    Write(stream, Handle(request));
                    if (request.Headers.TryGetValue("Connection", out var c) && c.Equals("close", StringComparison.OrdinalIgnoreCase)) break;
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }
    }

    /// <summary>A connection that opens with a TLS handshake is https (the v2 site sync), else plain http.</summary>
    private Stream OpenStream(TcpClient tcp)
    {
        var first = new byte[1];
        if (tcp.Client.Receive(first, SocketFlags.Peek) != 1 || first[0] != 0x16) return tcp.GetStream();
        var tls = new TlsServerProtocol(tcp.GetStream(), new SecureRandom());
        tls.Accept(new CloudTls(this));
        return tls.Stream;
    }

    private static string ReadLine(Stream s)
    {
        var sb = new StringBuilder();
        int b;
        while ((b = s.ReadByte()) >= 0 && b != '\n')
            if (b != '\r') sb.Append((char)b);
        return b < 0 && sb.Length == 0 ? null : sb.ToString();
    }

    private static byte[] ReadExactly(Stream s, int count)
    {
        var buffer = new byte[count];
        for (int read = 0, n; read < count; read += n)
            if ((n = s.Read(buffer, read, count - read)) == 0) throw new IOException("Connection closed");
        return buffer;
    }

    private static Request ReadRequest(Stream reader, Stream writer)
    {
        string line = ReadLine(reader);
        if (string.IsNullOrEmpty(line)) return null;
        string[] parts = line.Split(' ');
        var request = new Request { Method = parts[0].ToUpperInvariant() };
        for (string h; !string.IsNullOrEmpty(h = ReadLine(reader));)
        {
            int colon = h.IndexOf(':');
            request.Headers[h.Substring(0, colon).Trim()] = h.Substring(colon + 1).Trim();
        }
        if (request.Headers.TryGetValue("Expect", out var expect) && expect.StartsWith("100"))
            writer.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"), 0, 25);
        if (request.Headers.TryGetValue("Content-Length", out var length))
            request.Body = ReadExactly(reader, int.Parse(length));
        else if (request.Headers.TryGetValue("Transfer-Encoding", out var te) && te.Contains("chunked"))
        {
            var body = new MemoryStream();
            for (int size; (size = Convert.ToInt32(ReadLine(reader).Split(';')[0], 16)) > 0; ReadLine(reader))
                body.Write(ReadExactly(reader, size), 0, size);
            ReadLine(reader);
            request.Body = body.ToArray();
        }
        string target = parts[1];
        int q = target.IndexOf('?');
        request.Path = Uri.UnescapeDataString(q < 0 ? target : target.Substring(0, q));
        request.Query = HttpUtility.ParseQueryString(q < 0 ? "" : target.Substring(q + 1));
        request.Form = request.Headers.TryGetValue("Content-Type", out var type) && type.StartsWith("application/x-www-form-urlencoded")
            ? HttpUtility.ParseQueryString(request.Text) : new System.Collections.Specialized.NameValueCollection();
        return request;
    }

    private static void Write(Stream stream, Response response)
    {
        var head = new StringBuilder($"HTTP/1.1 {response.Status} {((HttpStatusCode)response.Status)}\r\n");
        head.Append($"Content-Type: {response.ContentType}\r\nContent-Length: {response.Body.Length}\r\n");
        foreach (var h in response.Headers) head.Append($"{h.Key}: {h.Value}\r\n");
        byte[] bytes = Encoding.ASCII.GetBytes(head.Append("\r\n").ToString());
        stream.Write(bytes, 0, bytes.Length);
        stream.Write(response.Body, 0, response.Body.Length);
        stream.Flush();
    }

    private Response Handle(Request request)
    {
        bool pathFound = false;
        foreach (var route in routes)
        {
            Match match = route.Path.Match(request.Path);
            if (!match.Success) continue;
            pathFound = true;
            if (route.Method != request.Method) continue;
            if (request.Headers.TryGetValue("Authorization", out var token))
                request.User = ReadToken(token.StartsWith("Bearer ") ? token.Substring(7) : token, "access")?.Value<string>("sub");
            if (route.SignedIn && request.User == null) return Fail(401, "Sign in first.");
            try
            {
                lock (sync) return route.Handler(request, match);
            }
            catch (Exception ex) when (ex is JsonException || ex is FormatException || ex is ArgumentException)
            {
                return Fail(400, ex.Message);
            }
            catch (Exception ex)
            {
                return Fail(500, ex.Message);
            }
        }
        return Fail(pathFound ? 405 : 404, $"No route {request.Method} {request.Path}.");
    }
    #endregion

    #region Answers and tokens
    private static Response Json(object value, int status = 200) =>
        new() { Status = status, Body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)) };

    private static Response Fail(int status, string message) => Json(new { result = "error", message }, status);

    private static Response Ok(string message) => Json(new { result = "success", message });

    private static string Base64Url(byte[] bytes) => Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    private static byte[] FromBase64Url(string text)
    {
        text = text.Replace('-', '+').Replace('_', '/');
        return Convert.FromBase64String(text.PadRight(text.Length + (4 - text.Length % 4) % 4, '='));
    }

    private byte[] Mac(string data)
    {
        using (var hmac = new HMACSHA256(secret)) return hmac.ComputeHash(Encoding.ASCII.GetBytes(data));
    }

    /// <summary>A JWT (HS256) for the user, of the given use ("access", "refresh" or "site").</summary>
    private string Token(string subject, string use, TimeSpan life)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        string data = Base64Url(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}")) + "." +
            Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { sub = subject, use, iat = now, exp = now + (long)life.TotalSeconds })));
        return data + "." + Base64Url(Mac(data));
    }

    /// <summary>The claims of a token this server signed, still in date and of the given use; else null.</summary>
    private JObject ReadToken(string token, string use)
    {
        string[] parts = token.Split('.');
        if (parts.Length != 3) return null;
        try
        {
            byte[] mac = Mac(parts[0] + "." + parts[1]), given = FromBase64Url(parts[2]);
            if (given.Length != mac.Length || given.Where((b, i) => b != mac[i]).Any()) return null;
            JObject claims = JObject.Parse(Encoding.UTF8.GetString(FromBase64Url(parts[1])));
            return claims.Value<string>("use") == use && claims.Value<long>("exp") > DateTimeOffset.UtcNow.ToUnixTimeSeconds() ? claims : null;
        }
        catch (Exception ex) when (ex is FormatException || ex is JsonException) { return null; }
    }
    #endregion
}
