using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace GARRIVAN.Security
{
	/// <summary>
	/// The signed firmware image: the image followed by its verification info, which is the
	/// signature, the signature's length (4 bytes, little-endian) and an 8-byte marker.
	/// A signed image carries an RSA SHA-256 signature of the image, checked by Verify against the
	/// maker's certificate (the CalberixCert resource); a signed wireless image has a marker of its
	/// own and is passed on whole. The checks look at the whole stream and leave its position as it was.
	/// </summary>
	public static class FirmwareVerification
	{
		private static readonly byte[] SignedMarker = Encoding.ASCII.GetBytes("GRVSIGN1");
		private static readonly byte[] SignedWirelessMarker = Encoding.ASCII.GetBytes("GRVSIGNW");
		private const int TrailerLength = 12;

		public static bool IsSignedImage(Stream stream)
		{
			return HasMarker(stream, SignedMarker);
		}

		public static bool IsSignedWirelessImage(Stream stream)
		{
			return HasMarker(stream, SignedWirelessMarker);
		}

		/// <summary>
		/// Returns the image without its verification info and closes the given stream.
		/// </summary>
		public static Stream StripVerificationInfo(Stream stream)
		{
			using (stream)
			{
				Split(ReadAll(stream), out byte[] image, out _);
				return new MemoryStream(image);
			}
		}

		/// <summary>
		/// Checks the digital signature against the maker's certificate; without the certificate no
		/// image passes.
		/// </summary>
		public static bool Verify(Stream stream)
		{
			byte[] certificate;
			try
			{
				certificate = Properties.Resources.CalberixCert;
			}
			catch (MissingManifestResourceException)
			{
				return false;
			}
			if (certificate == null) return false;

			Split(ReadAll(stream), out byte[] image, out byte[] signature);
			using (var cert = new X509Certificate2(certificate))
			using (var rsa = cert.GetRSAPublicKey())
			{
				return rsa != null && rsa.VerifyData(image, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
			}
		}

		private static bool HasMarker(Stream stream, byte[] marker)
		{
			if (!stream.CanSeek || stream.Length < TrailerLength) return false;

			long position = stream.Position;
			try
			{
				var found = new byte[marker.Length];
				stream.Seek(-marker.Length, SeekOrigin.End);
				int read = 0, n;
				while (read < found.Length && (n = stream.Read(found, read, found.Length - read)) > 0) read += n;
				return found.SequenceEqual(marker);
			}
			finally
			{
				stream.Position = position;
			}
		}

		private static byte[] ReadAll(Stream stream)
		{
			long position = stream.Position;
			using (var memoryStream = new MemoryStream())
			{
				stream.Position = 0;
				stream.CopyTo(memoryStream);
				stream.Position = position;
				return memoryStream.ToArray();
			}
		}

		private static void Split(byte[] data, out byte[] image, out byte[] signature)
		{
			int signatureLength = BitConverter.ToInt32(data, data.Length - TrailerLength);
			int imageLength = data.Length - TrailerLength - signatureLength;
			if (signatureLength < 0 || imageLength < 0)
			{
				throw new InvalidDataException("Malformed verification info");
			}
			image = data.Take(imageLength).ToArray();
			signature = data.Skip(imageLength).Take(signatureLength).ToArray();
		}
	}
}
