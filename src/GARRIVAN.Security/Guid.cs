using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace GARRIVAN.Security
{
    public static class Guid
    {
        /* Guid info stoken from here: 
         * https://tools.ietf.org/html/rfc4122#appendix-C
         */
        public const string DNS_NAMESPACE = "6ba7b810-9dad-11d1-80b4-00c04fd430c8";
        /// <summary>
        /// Namespace constants are UUID strings parsed by GuidToByteArray, so they must keep 32 hex
        /// digits.
        /// </summary>
        public const string URL_NAMESPACE = "6ba7b811-9dad-11d1-80b4-00c04fd430c8";
        public const string ISO_OID_NAMESPACE = "6ba7b812-9dad-11d1-80b4-00c04fd430c8";
        public const string X_500_DN_NAMESPACE = "6ba7b814-9dad-11d1-80b4-00c04fd430c8";
        public const string NULL_NAMESPACE = "00000000-0000-0000-0000-000000000000";

        /// <summary>
        /// These namespaces are fixed; changing one changes every UUID derived from it.
        /// </summary>
        public const string LOCATION_NAMESPACE = "d8a514b6-0a40-3264-b562-87208b3201c0";
        public const string NETWORK_NAMESPACE = "f11a84e7-92f2-37be-885c-cb3fd251015d";
        public const string DEVICE_NAMESPACE = "c05bd6c1-5f56-366f-bfbc-df9e8c98405b";

        /// <summary>
        /// Generates a new V4 random GUID.
        /// </summary>
        /// <returns>
        /// V4 GUID
        /// </returns>
        public static string NewV4()
        {
            return System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Generates a new V3 MD5 hashed GUID.
        /// </summary>
        /// <param name="name">
        /// Data must be less than 256 bytes, the entire concatenated input of
        /// the namespace ID and the name must be no more than 256 bytes.
        /// </param>
        /// <returns>
        /// V3 GUID
        /// </returns>
        public static string NewV3(string namespaceUUID, string name)
        {
            // Input is the 16 namespace bytes in textual order followed by the UTF-8 name.
            List<byte> buf = new List<byte>();
            buf.AddRange(GuidToByteArray(namespaceUUID));
            buf.AddRange(UTF8Encoding.UTF8.GetBytes(name));

            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(buf.ToArray());
                // Sets the version nibble to 3 for an MD5 name-based UUID.
                hash[6] &= 0x0f;
                hash[6] |= (0x3 << 4);
                // Sets the variant bits to binary 10.
                hash[8] &= 0x3f;
                hash[8] |= 0x80;

                var sb = new StringBuilder();

                for (int i=0; i < hash.Length; i++)
                {
                    sb.Append(hash[i].ToString("x2"));

                    // Dashes after bytes 3, 5, 7 and 9 give the 8-4-4-4-12 form in lowercase hex.
                    if (i == 3 || i == 5 || i == 7 || i == 9)
                    {
                        sb.Append('-');
                    }
                }

                return sb.ToString();
            }
        }

        public static byte[] GuidToByteArray(string guid)
        {
            var buf = new byte[16];
            guid = guid.Replace("-", "");

            for (int i=0; i < 16; i++)
			{
                // Bytes are taken in the order the hex appears, not the mixed-endian order of
                // System.Guid.ToByteArray; fewer than 32 hex digits throws.
                buf[i] = Byte.Parse(guid[i * 2] + "" + guid[i * 2 + 1], System.Globalization.NumberStyles.HexNumber);
			}

            return buf;
        }

        #region Specific UUIDs
        /// <summary>
        /// Generates a new MD5 hashed GUID using the location namespace. The new
        /// GUID represents the tert-root location for the site who's unique
        /// id is passed in.
        /// </summary>
        public static string NewRootLocationUUID(string siteId) => NewV3(LOCATION_NAMESPACE, siteId ?? "");

        /// <summary>
        /// Generates a new MD5 hashed GUID using the network namespace. The new
        /// GUID represents the network with the given PAN id for the site who's
        /// unique id is passed in.
        /// </summary>
        public static string NewNetworkUUID(string siteId, ushort panId) => NewV3(NETWORK_NAMESPACE, $"{siteId}-{panId}");

		/// <summary>
        /// Generates a new MD5 hashed GUID using the device namespace. The new
        /// GUID represents the device with the given MAC address for the site
        /// who's unique id is passed in.
        /// </summary>
        public static string NewDeviceUUID(string siteId, string macAddress) => NewV3(DEVICE_NAMESPACE, siteId + "-" + macAddress);

        #endregion Specific UUIDs
    }
}
