// Plain stand-in of the wireless gateway's web API (a device, not rebuilt): HTTPS over
// BouncyCastle TLS on 127.0.0.1 (self-signed certificate made at start; it asks for a client
// certificate and accepts any), HTTP/1.1 with keep-alive, and the event socket (WebSocket) at
// /api/ws. The routes and the state behind them are in GatewayState.cs.
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Tls;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace StandInServers;

public partial class GatewayServer
{
    private static readonly SecureRandom rng = new SecureRandom();
    private static readonly Lazy<(Certificate cert, AsymmetricKeyParameter key)> identity = new(MakeIdentity);
    private readonly TcpListener listener;
    private readonly List<Stream> sockets = new();

    public GatewayState State { get; }
    public int Port { get; }

    private GatewayServer(int port, GatewayState state)
    {
        State = state;
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        State.EventRaised += Broadcast;
    }

    /// <summary>Starts the gateway on 127.0.0.1:port (0 picks a free port).</summary>
    public static GatewayServer Start(int port, string devicesJsonPath)
    {
        var server = new GatewayServer(port, GatewayState.Load(File.ReadAllText(devicesJsonPath)));
        new Thread(server.AcceptLoop) { IsBackground = true }.Start();
        Console.WriteLine($"Gateway stand-in on https://127.0.0.1:{server.Port}/api");
        return server;
    }

    public void Stop() => listener.Stop();

    private void AcceptLoop()
    {
        while (true)
        {
            TcpClient client;
            try { client = listener.AcceptTcpClient(); }
            catch (Exception) { return; }
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    private void Serve(TcpClient client)
    {
        try
        {
            using (client)
            {
                var tls = new TlsServerProtocol(client.GetStream(), rng);
                tls.Accept(new Tls());
                var stream = tls.Stream;
                while (ReadRequest(stream) is Request request)
                {
                    if (request.Path == "/api/ws")
                    {
                        ServeSocket(stream, request);
                        return;
                    }
                    var (status, body) = State.TryHandle(request);
                    Write(stream, $"HTTP/1.1 {status} {(status == 200 ? "OK" : "Error")}\r\nContent-Type: application/json\r\n", Encoding.UTF8.GetBytes(body.ToString(Newtonsoft.Json.Formatting.None)));
                }
            }
        }
        catch (Exception) { }
    }

    private static void Write(Stream stream, string head, byte[] body)
    {
        var bytes = Encoding.ASCII.GetBytes(head + $"Content-Length: {body.Length}\r\n\r\n").Concat(body).ToArray();
        stream.Write(bytes, 0, bytes.Length);
        stream.Flush();
    }

    public class Request
    {
        public string Method, Path;
        public Dictionary<string, string> Query = new(), Headers = new(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = new byte[0];

        public string BodyText => Encoding.UTF8.GetString(Body);

        /// <summary>The body as JSON: a JSON body as it is, a form as an object of its fields.</summary>
        public JToken Json()
        {
            if (Headers.TryGetValue("Content-Type", out var type) && type.Contains("json"))
                return JToken.Parse(BodyText);
            var form = new JObject();
            foreach (var pair in Split(BodyText))
                form[pair.Key] = pair.Value;
            return form;
        }
    }

    private static IEnumerable<KeyValuePair<string, string>> Split(string text) =>
        text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(new[] { '=' }, 2))
            .Select(p => new KeyValuePair<string, string>(Unescape(p[0]), p.Length > 1 ? Unescape(p[1]) : ""));

    private static string Unescape(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));

    private static Request ReadRequest(Stream stream)
    {
        var line = ReadLine(stream);
        if (string.IsNullOrEmpty(line))
            return null;
        var parts = line.Split(' ');
        var target = parts[1].Split(new[] { '?' }, 2);
        var request = new Request { Method = parts[0], Path = Unescape(target[0]) };
        if (target.Length > 1)
            foreach (var p in Split(target[1]))
                request.Query[p.Key] = p.Value;
        for (var h = ReadLine(stream); !string.IsNullOrEmpty(h); h = ReadLine(stream))
        {
            int colon = h.IndexOf(':');
            request.Headers[h.Substring(0, colon).Trim()] = h.Substring(colon + 1).Trim();
        }
        // Only a body with a Content-Length is read. A chunked body, which HTTP/1.1 servers must
        // accept, is left in the stream and read as the next request.
        if (request.Headers.TryGetValue("Content-Length", out var length))
        {
            request.Body = new byte[int.Parse(length)];
            for (int read = 0; read < request.Body.Length;)
                read += stream.Read(request.Body, read, request.Body.Length - read) is int n && n > 0 ? n : throw new IOException();
        }
        return request;
    }

    private static string ReadLine(Stream stream)
    {
        var bytes = new List<byte>();
        for (int b; (b = stream.ReadByte()) != '\n';)
        {
            if (b < 0)
                return null;
            if (b != '\r')
                bytes.Add((byte)b);
        }
        return Encoding.ASCII.GetString(bytes.ToArray());
    }

    #region Event socket

    private void ServeSocket(Stream stream, Request request)
    {
        var token = request.Headers.TryGetValue("Authorization", out var auth) && auth.StartsWith("Bearer ") ? auth.Substring(7) : null;
        if (!State.IsToken(token))
        {
            Write(stream, "HTTP/1.1 401 Unauthorized\r\n", new byte[0]);
            return;
        }
        var accept = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(request.Headers["Sec-WebSocket-Key"] + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
        var head = Encoding.ASCII.GetBytes($"HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: {accept}\r\n\r\n");
        stream.Write(head, 0, head.Length);
        stream.Flush();

        var subscribed = new HashSet<string>();
        lock (sockets)
            sockets.Add(stream);
        try
        {
            while (ReadFrame(stream) is (int opcode, byte[] payload))
            {
                // A Close frame ends the session at once, without the Close reply the WebSocket
                // protocol asks for.
                if (opcode == 0x8)
                    break;
                if (opcode == 0x9)
                    SendFrame(stream, 0xA, payload);
                // Fragments are not joined as the WebSocket protocol requires. A continuation
                // frame is skipped, and a first fragment is parsed as if it were the whole
                // message.
                if (opcode != 0x1)
                    continue;
                var message = JObject.Parse(Encoding.UTF8.GetString(payload));
                var type = (string)message["type"];
                var events = message["events"]?.Values<string>() ?? new[] { (string)message["event"] };
                lock (subscribed)
                {
                    if (type == "subscribe")
                        subscribed.UnionWith(events);
                    else if (type == "unsubscribe")
                        subscribed.ExceptWith(events);
                }
                lock (subscriptions)
                    subscriptions[stream] = subscribed;
                string[] current;
                lock (subscribed)
                    current = subscribed.ToArray();
                SendFrame(stream, 0x1, Encoding.UTF8.GetBytes(new JObject { ["type"] = type, ["events"] = new JArray(current) }.ToString(Newtonsoft.Json.Formatting.None)));
            }
        }
        finally
        {
            lock (sockets)
                sockets.Remove(stream);
        }
    }

    private readonly Dictionary<Stream, HashSet<string>> subscriptions = new();

    private void Broadcast(string type, JToken data)
    {
        var text = Encoding.UTF8.GetBytes(new JObject { ["type"] = type, ["data"] = data }.ToString(Newtonsoft.Json.Formatting.None));
        List<Stream> targets;
        lock (subscriptions)
            targets = subscriptions.Where(s => s.Value.Contains(type)).Select(s => s.Key).ToList();
        foreach (var s in targets)
        {
            try { SendFrame(s, 0x1, text); }
            catch (Exception) { }
        }
    }

    private static void SendFrame(Stream stream, int opcode, byte[] payload)
    {
        lock (stream)
        {
            var frame = new List<byte> { (byte)(0x80 | opcode) };
            // This two-byte length form holds payloads up to 65535 bytes. The WebSocket protocol
            // uses the 127 form with an eight-byte length beyond that, and this stub never writes
            // it.
            if (payload.Length < 126)
                frame.Add((byte)payload.Length);
            else
            {
                frame.Add(126);
                frame.Add((byte)(payload.Length >> 8));
                frame.Add((byte)payload.Length);
            }
            frame.AddRange(payload);
            stream.Write(frame.ToArray(), 0, frame.Count);
            stream.Flush();
        }
    }

    private static (int, byte[])? ReadFrame(Stream stream)
    {
        var head = ReadExact(stream, 2);
        if (head == null)
            return null;
        long length = head[1] & 0x7F;
        if (length == 126)
            length = ReadExact(stream, 2).Aggregate(0L, (a, b) => (a << 8) | b);
        else if (length == 127)
            length = ReadExact(stream, 8).Aggregate(0L, (a, b) => (a << 8) | b);
        var mask = (head[1] & 0x80) != 0 ? ReadExact(stream, 4) : null;
        var payload = ReadExact(stream, (int)length);
        for (int i = 0; mask != null && i < payload.Length; i++)
            payload[i] ^= mask[i % 4];
        return (head[0] & 0x0F, payload);
    }

    private static byte[] ReadExact(Stream stream, int count)
    {
        var buffer = new byte[count];
        for (int read = 0, n; read < count; read += n)
            if ((n = stream.Read(buffer, read, count - read)) <= 0)
                return null;
        return buffer;
    }

    #endregion

    #region TLS

    private class Tls : DefaultTlsServer
    {
        // Its certificate is RSA, so only RSA suites are offered.
        protected override int[] GetCipherSuites() => new[] { CipherSuite.TLS_ECDHE_RSA_WITH_AES_128_GCM_SHA256, CipherSuite.TLS_ECDHE_RSA_WITH_AES_128_CBC_SHA256, CipherSuite.TLS_DHE_RSA_WITH_AES_128_GCM_SHA256, CipherSuite.TLS_RSA_WITH_AES_128_GCM_SHA256 };

        protected override TlsSignerCredentials GetRsaSignerCredentials() =>
            new DefaultTlsSignerCredentials(mContext, identity.Value.cert, identity.Value.key, new SignatureAndHashAlgorithm(Org.BouncyCastle.Crypto.Tls.HashAlgorithm.sha256, SignatureAlgorithm.rsa));

        protected override ProtocolVersion MaximumVersion => ProtocolVersion.TLSv12;
        public override CertificateRequest GetCertificateRequest() =>
            new CertificateRequest(new[] { ClientCertificateType.rsa_sign, ClientCertificateType.ecdsa_sign }, TlsUtilities.GetDefaultSupportedSignatureAlgorithms(), null);

        public override void NotifyClientCertificate(Certificate clientCertificate)
        {
        }
    }

    private static (Certificate, AsymmetricKeyParameter) MakeIdentity()
    {
        var generator = new RsaKeyPairGenerator();
        generator.Init(new KeyGenerationParameters(rng, 2048));
        var keys = generator.GenerateKeyPair();
        var name = new X509Name("CN=127.0.0.1");
        var builder = new X509V3CertificateGenerator();
        builder.SetSerialNumber(BigInteger.ValueOf(DateTime.UtcNow.Ticks));
        builder.SetIssuerDN(name);
        builder.SetSubjectDN(name);
        builder.SetNotBefore(DateTime.UtcNow.AddDays(-1));
        builder.SetNotAfter(DateTime.UtcNow.AddYears(1));
        builder.SetPublicKey(keys.Public);
        var cert = builder.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private, rng));
        return (new Certificate(new[] { cert.CertificateStructure }), keys.Private);
    }

    #endregion
}
