namespace GARRIVAN.Security
{
    public static class Encryption
    {
        /// <summary>
        /// The connection strings handed to the logger are encrypted by the program that ships them;
        /// this build holds no way to read them, so both callers treat the throw as "no key" and the
        /// cloud log and the chat issue report stay off.
        /// </summary>
        public static string DecryptConnectionStrings(string encryptedConnectionStrings)
        {
            throw new NotSupportedException("Encrypted connection strings can not be read by this build.");
        }
    }
}
