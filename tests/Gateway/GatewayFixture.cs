using GARRIVAN.LMBRAPI;
using GARRIVAN.Security;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using StandInServers;

namespace GARRIVAN.Tests.Gateway;

/// <summary>The stand-in gateway on a free 127.0.0.1 port, loaded with the sample devices file.</summary>
public sealed class GatewayFixture : IDisposable
{
    public const string Controller = "fd00::212:4b00:a1b2:c3d4", Sensor = "fd00::212:4b00:e0f:1011", Offline = "fd00::212:4b00:dead:beef";

    public GatewayServer Server { get; } = GatewayServer.Start(0, DevicesFile());
    public IX509CertProvider Certificates { get; } = new ClientCertificate();
    public string Address => $"127.0.0.1:{Server.Port}";

    public LmbrApiConsumer Consumer(LmbrAuthScheme scheme = null) => new LmbrApiConsumer(Address, Certificates, scheme);

    private static string DevicesFile()
    {
        var dir = new DirectoryInfo(Path.GetDirectoryName(typeof(GatewayFixture).Assembly.Location));
        while (!File.Exists(Path.Combine(dir.FullName, "stubs/servers/gateway-devices.json")))
            dir = dir.Parent;
        return Path.Combine(dir.FullName, "stubs/servers/gateway-devices.json");
    }

    public void Dispose() => Server.Stop();

    /// <summary>A self-signed client certificate, as the program's key store would hand one in.</summary>
    private class ClientCertificate : IX509CertProvider
    {
        private readonly AsymmetricCipherKeyPair keys;
        private readonly X509Certificate cert;

        public ClientCertificate()
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
            keys = generator.GenerateKeyPair();
            var builder = new X509V3CertificateGenerator();
            builder.SetSerialNumber(BigInteger.One);
            builder.SetIssuerDN(new X509Name("CN=test"));
            builder.SetSubjectDN(new X509Name("CN=test"));
            builder.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            builder.SetNotAfter(DateTime.UtcNow.AddDays(1));
            builder.SetPublicKey(keys.Public);
            cert = builder.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private));
        }

        public AsymmetricKeyEntry GetKey() => new AsymmetricKeyEntry(keys.Private);

        public X509CertificateEntry[] GetCertificate() => new[] { new X509CertificateEntry(cert) };
    }
}
