namespace GARRIVAN.Security
{
    /// <summary>
    /// The key a site's access tokens are signed with (HMAC-SHA256 over the raw Key bytes).
    /// </summary>
    public class AccessKey
    {
        public string SiteId { get; set; }
        public byte[] Key { get; set; }
    }

    /// <summary>
    /// Credentials kept on this machine for signing in while offline; Password holds the salted hash.
    /// </summary>
    public class OfflineCredentialsObject
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Role { get; set; }
        public DateTime ExpirationDate { get; set; }
    }

    /// <summary>
    /// A site whose request token has not been sent yet; kept in SiteSecurity.NotSentSites.
    /// </summary>
    public class NotSentSiteInformation
    {
    }

    /// <summary>
    /// The user carried by UserAuthorizationEventArgs.
    /// </summary>
    public class UserCertificateInformation
    {
    }
}
