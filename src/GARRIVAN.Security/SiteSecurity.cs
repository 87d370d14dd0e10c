/*
 * Keeps per-user and per-site security state in an IStorage key-value store as JSON strings, under
 * keys built from a fixed prefix plus the user or site id. Three in-memory collections (Clip,
 * NotSentSites, NotSentSiteIds) are filled by their Read methods and persisted by their Write
 * methods, so callers load them before changing them and write them back afterwards. Access tokens
 * are HS256 JWTs signed with an AccessKey's bytes and checked by recomputing that signature.
 * Offline credentials for all users share one stored dictionary of salted PBKDF2 hashes with a
 * seven-day expiry. Site access keys are stored per site and deleted when retrieved.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;

namespace GARRIVAN.Security
{
    /// <summary>
    /// Manages requesting and storage of security elements for sites. This includes request tokens, access tokens, and access keys.
    /// </summary>
    public class SiteSecurity
    {
        #region Contants

        /// <summary>
        /// Only fills the header's alg field. CreateSignature computes HMAC-SHA256 whatever this
        /// value is, so changing it alone would make the header describe a different algorithm from
        /// the one used.
        /// </summary>
        private const string TOKEN_ALGORITHM = "HS256";

        #endregion // Contants

        #region Data

        //Stores the local access keys
        private IStorage store;

        //Key to the storage location for the offline credentials
        public const string OFFLINE_CREDENTIALS_KEY = "storedCredentials";
        
        //Holds the R-Token's. These can't be persisted off so we just keep in memory
        public List<NotSentSiteInformation> NotSentSites { get; }

		#endregion //Data

		#region Constructors
		/// <summary>
		/// A null store is accepted here; the Read and Write methods check for it and throw at call
		/// time.
		/// </summary>
		public SiteSecurity(IStorage store)
        {
            this.store = store;

            // Clip and NotSentSites are get-only and created once, so later reads clear and refill
            // these same instances. NotSentSiteIds is settable and is replaced on read.
            Clip = new List<AccessKey>();
            NotSentSites = new List<NotSentSiteInformation>();
            NotSentSiteIds = new Dictionary<string, AccessKey>();
        }
        #endregion // Constructors

        #region NotSentSiteIds

        public Dictionary<string, AccessKey> NotSentSiteIds { get; set; }
        private string NotSentSiteIdsKey(string userId)
        {
            // For example, user "u1" maps to the key NotSentSiteIds_u1.
            return $"NotSentSiteIds_{userId}";
        }

        public void WriteNotSentSiteIdsToStorage(string userId)
        {
            if (store == null)
            {
                throw new Exception("Storage object may not be null.");
            }

            if (String.IsNullOrWhiteSpace(userId))
            {
                throw new Exception("Clip key can not be null or empty");
            }

            // The whole dictionary is serialized as one JSON object. Nothing else persists
            // NotSentSiteIds, so changes are lost unless this is called.
            store.Add(NotSentSiteIdsKey(userId), JsonConvert.SerializeObject(NotSentSiteIds));
        }

        public void ReadNotSentSiteIdsFromStorage(string userId)
        {
            if (store == null)
            {
                throw new Exception("Storage object may not be null.");
            }

            if (String.IsNullOrWhiteSpace(userId))
            {
                throw new Exception("NotSentSiteIds key can not be null or empty");
            }

            if (!store.ContainsKey(NotSentSiteIdsKey(userId)))
            {
                // When there is no stored entry, the dictionary is reset to empty so it does not
                // keep a previous user's contents.
                NotSentSiteIds = new Dictionary<string, AccessKey>();
                return;
            }

            var jsonString = store.GetValue(NotSentSiteIdsKey(userId));
            // Assigns a new dictionary, so any reference to NotSentSiteIds taken before this read
            // still points at the old instance.
            NotSentSiteIds = JsonConvert.DeserializeObject<Dictionary<string, AccessKey>>(jsonString);
        }

        #endregion

        #region Clip

        //Stores the Clip items
        public List<AccessKey> Clip { get; }

        /// <summary>
        /// Sets the clip to the list provided.
        /// </summary>
        /// <param name="clip">List of access keys</param>
        public void SetClip(List<AccessKey> clip)
        {
            // Clears first, then copies the items into the existing list. Passing Clip itself
            // therefore leaves it empty. A null argument throws at the foreach after Clip has
            // already been cleared.
            Clip.Clear();

            //Have to use the add function so we get the proper objects, not just a reference to the items in the list
            foreach (var key in clip)
            {
                Clip.Add(key);
            }
        }

        private string ClipKey(string userId)
        {
            // For example, user "u1" maps to the key Clip_u1.
            return $"Clip_{userId}";
		}

        public void WriteClipToStorage(string userId)
        {
            if (store == null)
            {
                throw new Exception("Storage object may not be null.");
            }

            if (String.IsNullOrWhiteSpace(userId))
            {
                throw new Exception("Clip key can not be null or empty");
            }

            // Persists the current Clip list as one JSON array.
            store.Add(ClipKey(userId), JsonConvert.SerializeObject(Clip));
        }

        public void ReadClipFromStorage(string userId)
        {
            if (store == null)
            {
                throw new Exception("Storage object may not be null.");
            }

            if (String.IsNullOrWhiteSpace(userId))
            {
                throw new Exception("Clip key can not be null or empty");
            }

            if (!store.ContainsKey(ClipKey(userId)))
			{
                // A missing entry leaves Clip empty rather than holding a previous user's keys.
                Clip.Clear();
                return;
			}

            Clip.Clear();

            // Deserializes into a fresh list, which SetClip then copies into the existing Clip
            // instance.
            var clip = JsonConvert.DeserializeObject<List<AccessKey>>(store.GetValue(ClipKey(userId)));

            SetClip(clip);
        }

        #endregion //Clip

        #region Access Tokens

        /// <summary>
        /// Generates an access token for the user and site.
        /// </summary>
        public JwtSecurityToken GenerateToken(string userId, TokenSitePermissions permissions, DateTime expirationTime, AccessKey accessKey)
        {
            // The checks run in order and the first failure throws. The expiry is compared with
            // local DateTime.Now.
            if (expirationTime <= DateTime.Now)
            {
                throw new Exception("Expiration time can not be less then current time.");
            }

            if (String.IsNullOrWhiteSpace(userId))
            {
                throw new Exception("User id can not be null or empty.");
            }

            if (accessKey == null)
            {
                throw new Exception("Access key can not be null.");
            }

            if (String.IsNullOrWhiteSpace(accessKey.SiteId))
            {
                throw new Exception("AccessKey.SiteId can not be null or empty.");
            }

            if (accessKey.Key == null)
            {
                throw new Exception("AccessKey.Key can not be null.");
            }

            //Setup our header
            var header = new JwtHeader();
            header["alg"] = TOKEN_ALGORITHM;

            //Setup our payload
            var claims = new List<Claim>();
            // The payload carries three custom claims: uid, site and per.
            claims.Add(new Claim("uid", userId));
            claims.Add(new Claim("site", accessKey.SiteId));
            // The permission is written as its integer in decimal. For example, ADMIN becomes "64"
            // and ADMIN | TECH becomes "96".
            claims.Add(new Claim("per", ((int)permissions).ToString("D")));

            // Issuer, audience and not-before are null. Only the expiry is set, and it becomes the
            // exp claim that ValidateToken later reads through ValidTo.
            var payload = new JwtPayload(null, null, claims, null, expirationTime);

            //Generate the signature
            var signature = CreateSignature(accessKey, header.Base64UrlEncode(), payload.Base64UrlEncode());

            //Return the JWT token
            return new JwtSecurityToken(header, payload, header.Base64UrlEncode(), payload.Base64UrlEncode(), signature);
        }

        /// <summary>
        /// Signs the ASCII bytes of "header.payload" with HMAC-SHA256 keyed by accessKey.Key. It
        /// then turns standard Base64 into Base64url by mapping '+' to '-' and '/' to '_' and
        /// dropping '=' padding. The 32-byte MAC encodes to 44 characters ending in one '=', which
        /// leaves a 43-character signature.
        /// </summary>
        private string CreateSignature(AccessKey accessKey, string encodedHeader, string encodedPayload)
        {
            var hmac = new HMACSHA256(accessKey.Key);

            var bytes = ASCIIEncoding.ASCII.GetBytes(encodedHeader + "." + encodedPayload);
            return Convert.ToBase64String(hmac.ComputeHash(bytes)).Replace('+', '-').Replace('/', '_').Replace("=", "");
        }

        /// <summary>
        /// Recomputes the signature from the token's own encoded header and payload and compares it
        /// with the raw signature as a string. The signature is checked before expiry, so a token
        /// that is both altered and expired reports InvalidSignature.
        /// </summary>
        public AccessTokenStatus ValidateToken(AccessKey accessKey, JwtSecurityToken token)
        {
            if (token == null)
            {
                throw new Exception("Access token can not be null.");
            }

            if (accessKey == null)
            {
                throw new Exception("Access key can not be null.");
            }

            if (accessKey.Key == null)
            {
                throw new Exception("AccessKey.Key can not be null.");
            }

            if (String.IsNullOrWhiteSpace(token.RawSignature))
            {
                // An empty signature throws an exception instead of returning InvalidSignature.
                throw new Exception("Access Token signature raw can not be null or empty");
            }

            if (CreateSignature(accessKey, token.EncodedHeader, token.EncodedPayload) != token.RawSignature)
            {
                return AccessTokenStatus.InvalidSignature;
            }

            // The comparison is strictly less-than against UTC now, so a token whose ValidTo
            // equals the current instant still counts as Valid.
            if (token.ValidTo < DateTime.UtcNow)
            {
                return AccessTokenStatus.Expired;
            }

            return AccessTokenStatus.Valid;
        }

        private string ATKey(string siteId, string userId)
        {
            // For example, site "s1" and user "u1" give the key AT_s1_u1.
            return $"AT_{siteId}_{userId}";
        }

        public void WriteAccessTokensToStorage(string siteId, string userId, IEnumerable<string> tokens)
        {
            if (store == null)
            {
                throw new Exception("Storage object can not be null");
            }

            if (String.IsNullOrWhiteSpace(siteId) || String.IsNullOrWhiteSpace(userId))
            {
                throw new Exception($"Unable to generate access token key for site: {siteId}, user: {userId}.");
            }

            // The tokens are serialized together as a single JSON array, and a lazily evaluated
            // sequence is enumerated at this point.
            store.Add(ATKey(siteId, userId), JsonConvert.SerializeObject(tokens));
        }

        public void WriteAccessTokenToStorage(string siteId, string userId, string accessToken)
        {
            var tokens = new List<string>();
            // Wraps the single token in a list so it goes through the same checks and key as the
            // multi-token write.
            tokens.Add(accessToken);

            WriteAccessTokensToStorage(siteId, userId, tokens);
        }

        /// <summary>
        /// Reads access tokens from storage.
        /// </summary>
        public List<string> ReadAccessTokensFromStorage(string siteId, string userId)
        {
            if (store == null)
            {
                throw new Exception("Storage object can not be null");
            }

            if (String.IsNullOrWhiteSpace(siteId))
            {
                throw new Exception("Site Id can not be null or empty");
            }

            // A blank site id throws, but a blank user id or a missing entry returns null rather
            // than an empty list, so callers must check for null.
            if (String.IsNullOrWhiteSpace(userId))
            {
                return null;
            }

            if (!store.ContainsKey(ATKey(siteId, userId)))
            {
                return null;
            }

            return JsonConvert.DeserializeObject<List<string>>(store.GetValue(ATKey(siteId, userId)));
        }
        #endregion // Access Tokens

        /*
         * NOT SENT SITES
         */
        #region NSS

        private string NotSentSitesKey(string userId)
        {
            // For example, user "u1" maps to the key not_sent_sites_u1. This list and
            // NotSentSiteIds are kept under separate keys and read and written independently.
            return $"not_sent_sites_{userId}";
        }

        /// <summary>
        /// Writes the sites that haven't yet been requested
        /// </summary>
        public void WriteNotSentSites(string userId)
        {
            if (store == null)
            {
                throw new Exception("Storage object may not be null.");
            }

            if (String.IsNullOrWhiteSpace(userId))
            {
                throw new Exception("File name can not be null or empty.");
            }

            store.Add(NotSentSitesKey(userId), JsonConvert.SerializeObject(NotSentSites));
        }

        /// <summary>
        /// Reads the sites that haven't yet been requested into NotSentSites.
        /// </summary>
        public void ReadNotSentSites(string userId)
        {
            if (store == null)
            {
                throw new Exception("Storage object may not be null.");
            }

            if (String.IsNullOrWhiteSpace(userId))
            {
                throw new Exception("User id can not be null or empty.");
            }

            if (!store.ContainsKey(NotSentSitesKey(userId)))
            {
                NotSentSites.Clear();
                return;
            }

            NotSentSites.Clear();
            var sitesJson = store.GetValue(NotSentSitesKey(userId));

            // An entry that exists but holds an empty string is treated like a missing one and
            // leaves the list empty.
            if (string.IsNullOrEmpty(sitesJson))
            {
				NotSentSites.Clear();
				return;
			}

			NotSentSites.AddRange(JsonConvert.DeserializeObject<List<NotSentSiteInformation>>(sitesJson));
        }

        #endregion
        /*
         * OFFLINE STORAGE
         */
        #region OfflineCache

        /// <summary>
        /// Attempts to retrieve offline credentials for the given email address.
        /// </summary>
        public OfflineCredentialsObject GetOfflineCredentials(string email)
		{
            // Every user's offline credentials live in one dictionary under
            // OFFLINE_CREDENTIALS_KEY, keyed by email. Each value is itself a JSON string of an
            // OfflineCredentialsObject, so each lookup deserializes the whole map.
            var storedCreds = store.GetValue(OFFLINE_CREDENTIALS_KEY);
            var credList = storedCreds == null ? new Dictionary<string, string>() : JsonConvert.DeserializeObject<Dictionary<string, string>>(storedCreds);
            var obj = credList.ContainsKey(email) ? JsonConvert.DeserializeObject<OfflineCredentialsObject>(credList[email]) : null;

            if (obj == null)
			{
                return null;
			}

            // An expired entry is removed and the map is written back, so an expired lookup also
            // writes to the store before returning null.
            if (DateTime.UtcNow >= obj.ExpirationDate)
			{
                credList.Remove(email);
                store.Add(OFFLINE_CREDENTIALS_KEY, JsonConvert.SerializeObject(credList));
                return null;
			}

            // The Password field of the returned object holds the Base64 salt and hash, not the
            // plain password.
            return obj;
        }

        /// <summary>
        /// Stores a new set of credentials for the given email address.
        /// </summary>
        public void StoreOfflineCredentials(string email, string userName, string password, string role)
		{
            var storedCreds = store.GetValue(OFFLINE_CREDENTIALS_KEY);
            var credList = storedCreds == null ? new Dictionary<string, string>() : JsonConvert.DeserializeObject<Dictionary<string, string>>(storedCreds);

            // The expiry is seven days after the current UTC time. Storing again for the same
            // email replaces the entry and restarts that period.
            var obj = new OfflineCredentialsObject
            {
                Password = password,
                Role = role,
                UserName = userName,
                ExpirationDate = DateTime.UtcNow.AddDays(7)
            };

            // Stored layout: bytes 0–15 are the random salt and bytes 16–35 are the 20-byte PBKDF2
            // output from 1000 iterations. The 36 bytes encode to 48 Base64 characters.
            // VerifyOfflineCredentials splits the value at the same offsets.
            byte[] salt = new byte[16];
            RandomNumberGenerator.Create().GetBytes(salt);

            var pbkdf2 = new Rfc2898DeriveBytes(obj.Password, salt, 1000);
            byte[] hash = pbkdf2.GetBytes(20);

            byte[] hashBytes = new byte[36];
            Array.Copy(salt, 0, hashBytes, 0, 16);
            Array.Copy(hash, 0, hashBytes, 16, 20);

            obj.Password = Convert.ToBase64String(hashBytes);

            // Assigning by index adds or replaces this email's entry before the whole map is
            // stored again.
            credList[email] = JsonConvert.SerializeObject(obj);
            store.Add(OFFLINE_CREDENTIALS_KEY, JsonConvert.SerializeObject(credList));
        }

        /// <summary>
        /// Returns false for an unknown email, and also for an expired one, which it removes from
        /// the store. Otherwise it derives a hash from the given password using the stored salt and
        /// the same iteration count and length.
        /// </summary>
        public bool VerifyOfflineCredentials(string email, string password)
		{
            var storedCreds = store.GetValue(OFFLINE_CREDENTIALS_KEY);
            var credList = storedCreds == null ? new Dictionary<string, string>() : JsonConvert.DeserializeObject<Dictionary<string, string>>(storedCreds);
            var obj = credList.ContainsKey(email) ? JsonConvert.DeserializeObject<OfflineCredentialsObject>(credList[email]) : null;

            if (obj == null)
			{
                return false;
			}

            if (DateTime.UtcNow >= obj.ExpirationDate)
            {
                credList.Remove(email);
                store.Add(OFFLINE_CREDENTIALS_KEY, JsonConvert.SerializeObject(credList));
                return false;
            }

            var realHaash = obj.Password;
            var hashBytes = Convert.FromBase64String(realHaash);

            byte[] salt = new byte[16];
            Array.Copy(hashBytes, 0, salt, 0, 16);

            var pbkdf2 = new Rfc2898DeriveBytes(password, salt, 1000);
            byte[] hash = pbkdf2.GetBytes(20);

            // True only when all 20 derived bytes match stored bytes 16–35; the indexed Where
            // compares the two position by position.
            return !hash.Where((x, indx) => x != hashBytes[indx + 16]).Any();
        }

        #endregion

        /*
         * SITE SETTINGS
         */
        #region Site Settings
        private string AccessKeyStorageKey(string siteId)
        {
            // For example, site "s1" maps to the key site_ack_s1.
            return $"site_ack_{siteId}";
        }

        /// <summary>
        /// Determines if we have a access key (ACK) stored in the stored
        /// storage system for a given siteId
        /// </summary>
        public bool HasSiteACK(string siteId) => store.ContainsKey(AccessKeyStorageKey(siteId));

        /// <summary>
        /// Stores the site access key.
        /// </summary>
        public void StoreSiteACK(string siteId, string ACK) => store.Add(AccessKeyStorageKey(siteId), ACK);
        

        public string RetrieveSiteACK(string siteId)
        {
            var key = AccessKeyStorageKey(siteId);

            var res = store.GetValue(key);
            // The entry is deleted right after it is read, so each stored ACK is handed out by one
            // call and HasSiteACK then reports false.
            store.Remove(key);
            return res;
		}
        #endregion
    }

    /// <summary>
    /// Declares custom evet v=args for the user authorization event
    /// </summary>
    public class UserAuthorizationEventArgs : EventArgs
    {
        public UserCertificateInformation user { get; set; }
        public string email { get; set; }
    }
}
