using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Tls;
using GARRIVAN.Security;

namespace GARRIVAN.LMBRAPI.Tls
{
  /// <summary>
  /// The TLS client of a gateway connection: offers the certificate chain and key of the
  /// IX509CertProvider when the gateway asks for a client certificate (none when the provider is
  /// null or empty). The gateway's own certificate is taken as presented.
  /// </summary>
  public class LmbrTlsClient : DefaultTlsClient
  {
    private readonly IX509CertProvider certProvider;

    public LmbrTlsClient(IX509CertProvider certProvider)
    {
      this.certProvider = certProvider;
    }

    public override TlsAuthentication GetAuthentication() => new Authentication(this);

    private class Authentication : TlsAuthentication
    {
      private readonly LmbrTlsClient client;

      public Authentication(LmbrTlsClient client) => this.client = client;

      public void NotifyServerCertificate(Certificate serverCertificate)
      {
      }

      public TlsCredentials GetClientCredentials(CertificateRequest certificateRequest)
      {
        var chain = client.certProvider?.GetCertificate();
        var key = client.certProvider?.GetKey();
        if (chain == null || chain.Length == 0 || key == null)
          return null;

        var certificate = new Certificate(chain.Select(c => c.Certificate.CertificateStructure).ToArray());
        var signature = key.Key is ECPrivateKeyParameters ? SignatureAlgorithm.ecdsa : SignatureAlgorithm.rsa;
        return new DefaultTlsSignerCredentials(client.mContext, certificate, key.Key,
          new SignatureAndHashAlgorithm(HashAlgorithm.sha256, signature));
      }
    }
  }
}
