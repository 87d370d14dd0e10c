using System;
using System.IO;
using System.Security.Cryptography;

namespace GARRIVAN.Security
{
	/// <summary>
	/// The file format of the local firmware store: a downloaded firmware file is kept encrypted for
	/// the current user of this machine (Windows data protection), so it is read back only by this
	/// code under that user. A file that does not decrypt has to be downloaded again.
	/// </summary>
	public static class FirmwareEncryption
	{
		/// <summary>
		/// Extension of a file in the local store (the files ClearDownloadedFirmware removes).
		/// </summary>
		public const string EXTENSION = ".lfw";

		/// <summary>
		/// Extension of the older triple-DES files, which FirmwareManagerLocal reads itself.
		/// </summary>
		public const string LEGACYEXTENSION = ".enc";

		/// <summary>
		/// Encrypts the rest of the stream; the stream stays open.
		/// </summary>
		public static MemoryStream EncryptStream(Stream stream)
		{
			return new MemoryStream(ProtectedData.Protect(ReadToEnd(stream), null, DataProtectionScope.CurrentUser));
		}

		/// <summary>
		/// Decrypts the rest of the stream into a new seekable stream and closes the given one.
		/// </summary>
		public static Stream DecryptStream(Stream stream)
		{
			using (stream)
			{
				return new MemoryStream(ProtectedData.Unprotect(ReadToEnd(stream), null, DataProtectionScope.CurrentUser));
			}
		}

		private static byte[] ReadToEnd(Stream stream)
		{
			using (var memoryStream = new MemoryStream())
			{
				stream.CopyTo(memoryStream);
				return memoryStream.ToArray();
			}
		}
	}
}
