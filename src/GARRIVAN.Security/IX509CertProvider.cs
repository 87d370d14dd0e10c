using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;

namespace GARRIVAN.Security
{
	/// <summary>
	/// Represent an object that can bounce back a certificate/key
	/// </summary>
	public interface IX509CertProvider
	{
		/// <summary>
		/// Get a bouncy castle key entry from the key store
		/// </summary>
		AsymmetricKeyEntry GetKey();

		/// <summary>
		/// Gets a bouncy castle certificate from the key store
		/// </summary>
		X509CertificateEntry[] GetCertificate();
	}
}
