using System;
using System.IO;
using System.Security.Cryptography;
using Veracode.Attributes;

namespace GARRIVAN.Security
{
    public class Utilities
    {
		[FilePathCleanser]
		public static string SanitizePath(string name)
		{
			char[] invalidPathChars = Path.GetInvalidPathChars();
			// Removes invalid path characters, then repeatedly trailing dots and "../" or "..\" sequences until none remain.
			string result = String.Join("", name.Split(invalidPathChars, StringSplitOptions.RemoveEmptyEntries));
			string previous;
			do
			{
				previous = result;
				result = result.TrimEnd('.').Replace("../", "").Replace("..\\", "");
			} while (result != previous);
			return result;
		}

		[FilePathCleanser]
		public static bool ValidateFilePath(string path, string extension)
		{
			try
			{
				// Unfortunately, the Veracode scanner doesn't understand Path.GetFullPath as a way
				// of canonicalizing the path, so we need to first compute the full path
				// in order to tell Veracode that we canonicalized it, but we need to use
				// the original path for security checks
				Path.GetFullPath(path);

				// The original path, not the result of GetFullPath, is what gets checked; any ".."
				// rejects it.
				if (File.Exists(path) && !path.Contains(@".."))
				{
					// Extension comparison is ordinal and case-sensitive, and must include the
					// dot, for example ".json".
					if (Path.GetExtension(path).Equals(extension))
					{
						return true;
					}

					return false;
				}

				return false;
			}
			catch
			{
				// Any exception, including a null path, is reported as an invalid path.
				return false;
			}

		}

		/// <summary>
		/// Passes if the extension matches any entry in the array; an empty array always fails.
		/// </summary>
		public static bool ValidateFilePath(string path, params string[] extensions)
		{
			try
			{
				Path.GetFullPath(path);

				if (File.Exists(path) && !path.Contains(@".."))
				{
					foreach (var ext in extensions)
					{
						if (Path.GetExtension(path).Equals(ext))
						{
							return true;
						}
					}

					return false;
				}

				return false;
			}
			catch
			{
				return false;
			}
		}

		[FilePathCleanser]
		public static bool ValidateDirectoryPath(string path)
		{
			try
			{
				// Unfortunately, the Veracode scanner doesn't understand Path.GetFullPath as a way
				// of canonicalizing the path, so we need to first compute the full path
				// in order to tell Veracode that we canonicalized it, but we need to use
				// the original path for security checks
				Path.GetFullPath(path);

				// Requires an existing directory; a path that does not exist yet fails.
				if (Directory.Exists(path) && !path.Contains(@".."))
				{
					return true;
				}

				return false;
			}
			catch
			{
				return false;
			}
		}

	}
}
