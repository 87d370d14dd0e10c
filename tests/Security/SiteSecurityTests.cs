using System.IdentityModel.Tokens.Jwt;
using GARRIVAN.Security;
using Newtonsoft.Json;
using Xunit;

namespace GARRIVAN.Tests.Security;

/// <summary>
/// The key-value store a caller of SiteSecurity hands in.
/// </summary>
class MemoryStorage : Dictionary<string, string>, IStorage
{
    /// <summary>
    /// This replaces Dictionary.Add, which throws on a duplicate key, so the stored credentials can
    /// be overwritten later on.
    /// </summary>
    public new void Add(string key, string value) => this[key] = value;
    /// <summary>
    /// A missing key gives null instead of an exception.
    /// </summary>
    public string GetValue(string key) => TryGetValue(key, out var value) ? value : null;
    public new bool Remove(string key) => base.Remove(key);
    public void UpdateStorageFolder(string newStorageFolderPath) { }
}

public class SiteSecurityTests
{
    static readonly AccessKey Key = new() { SiteId = "site-1", Key = [1, 2, 3, 4, 5, 6, 7, 8] };

    [Fact]
    public void AccessTokensAreSignedAndChecked()
    {
        var security = new SiteSecurity(new MemoryStorage());
        // The site ID and permissions go into the "site" and "per" claims. LIGHTING_ONLY is
        // written as "8".
        var token = security.GenerateToken("user-1", TokenSitePermissions.LIGHTING_ONLY, DateTime.Now.AddHours(1), Key);

        Assert.Equal("HS256", token.Header.Alg);
        Assert.Equal("site-1", token.Claims.First(c => c.Type == "site").Value);
        Assert.Equal("8", token.Claims.First(c => c.Type == "per").Value);
        // Parsing the raw string checks the token as a receiver would get it, not the object just
        // built.
        var reread = new JwtSecurityToken(token.RawData);
        Assert.Equal(AccessTokenStatus.Valid, security.ValidateToken(Key, reread));
        // The site ID is the same but the key is different, so the signature check fails.
        Assert.Equal(AccessTokenStatus.InvalidSignature, security.ValidateToken(new AccessKey { SiteId = "site-1", Key = [9] }, reread));

        var shortLived = security.GenerateToken("user-1", TokenSitePermissions.DEMO, DateTime.Now.AddSeconds(1), Key);
        // The 2.1-second wait goes past the 1-second lifetime with room to spare.
        Thread.Sleep(2100);
        Assert.Equal(AccessTokenStatus.Expired, security.ValidateToken(Key, shortLived));
        // An expiry time already in the past is refused when the token is generated.
        Assert.ThrowsAny<Exception>(() => security.GenerateToken("user-1", TokenSitePermissions.DEMO, DateTime.Now.AddMinutes(-1), Key));
    }

    [Fact]
    public void OfflineCredentialsAreHashedAndExpireAfterSevenDays()
    {
        var store = new MemoryStorage();
        var security = new SiteSecurity(store);
        security.StoreOfflineCredentials("a@b.c", "alice", "secret", "admin");

        // The stored text never holds the plain password.
        Assert.DoesNotContain("secret", store[SiteSecurity.OFFLINE_CREDENTIALS_KEY]);
        Assert.True(security.VerifyOfflineCredentials("a@b.c", "secret"));
        Assert.False(security.VerifyOfflineCredentials("a@b.c", "wrong"));
        var stored = security.GetOfflineCredentials("a@b.c");
        Assert.Equal("alice", stored.UserName);
        // Credentials are valid for seven days. The 6.9-day lower bound allows for the time the
        // test takes to run.
        Assert.InRange(stored.ExpirationDate, DateTime.UtcNow.AddDays(6.9), DateTime.UtcNow.AddDays(7));

        stored.ExpirationDate = DateTime.UtcNow.AddSeconds(-1);
        // Storage holds a JSON map from email to a JSON string of the credentials. This rewrites
        // it with an expiry already passed.
        store.Add(SiteSecurity.OFFLINE_CREDENTIALS_KEY, JsonConvert.SerializeObject(new Dictionary<string, string> { ["a@b.c"] = JsonConvert.SerializeObject(stored) }));
        Assert.False(security.VerifyOfflineCredentials("a@b.c", "secret"));
        // Once expired, the credentials fail verification and can no longer be read.
        Assert.Null(security.GetOfflineCredentials("a@b.c"));
    }

    [Fact]
    public void SiteKeysAndClipArePersistedPerUser()
    {
        var store = new MemoryStorage();
        var security = new SiteSecurity(store);
        security.StoreSiteACK("site-1", "ack");
        Assert.True(security.HasSiteACK("site-1"));
        Assert.Equal("ack", security.RetrieveSiteACK("site-1"));
        // Retrieving the ACK removes it, so it can be read only once.
        Assert.False(security.HasSiteACK("site-1"));

        security.SetClip([Key]);
        security.WriteClipToStorage("user-1");
        var other = new SiteSecurity(store);
        // A second instance on the same store reads the keys written under that user.
        other.ReadClipFromStorage("user-1");
        Assert.Equal(Key.Key, other.Clip.Single().Key);
        Assert.ThrowsAny<Exception>(() => new SiteSecurity(null).WriteClipToStorage("user-1"));
    }

    [Fact]
    public void NameBasedGuidsAreStable()
    {
        // RFC 4122 appendix example: version 3 UUID of "www.example.com" in the DNS namespace
        Assert.Equal("5df41881-3aed-3515-88a7-2f4a814cf09e", GARRIVAN.Security.Guid.NewV3(GARRIVAN.Security.Guid.DNS_NAMESPACE, "www.example.com"));
        Assert.Equal("f548095f-12d9-3ced-abf5-a62db12ad312", GARRIVAN.Security.Guid.NewV3(GARRIVAN.Security.Guid.X_500_DN_NAMESPACE, "cn=Lobby"));
        // Name-based IDs come out the same for the same inputs, so they can be recomputed.
        Assert.Equal(GARRIVAN.Security.Guid.NewDeviceUUID("s", "00:11"), GARRIVAN.Security.Guid.NewDeviceUUID("s", "00:11"));
        Assert.NotEqual(GARRIVAN.Security.Guid.NewNetworkUUID("s", 1), GARRIVAN.Security.Guid.NewNetworkUUID("s", 2));
    }

    [Fact]
    public void PathChecksRefuseBadPaths()
    {
        var file = Path.Combine(Path.GetTempPath(), $"garrivan-{System.Guid.NewGuid():N}.json");
        File.WriteAllText(file, "{}");
        try
        {
            Assert.True(Utilities.ValidateFilePath(file, ".json"));
            // The extension check is case-sensitive.
            Assert.False(Utilities.ValidateFilePath(file, ".JSON"));
            Assert.False(Utilities.ValidateFilePath(file + ".missing", ".json"));
            // A path that climbs out with ".." is refused, even when it leads back to the same
            // file.
            Assert.False(Utilities.ValidateFilePath(Path.GetDirectoryName(file) + "/../" + Path.GetFileName(Path.GetDirectoryName(file)) + "/" + Path.GetFileName(file), ".json"));
            Assert.True(Utilities.ValidateFilePath(file, [".xml", ".json"]));
            Assert.True(Utilities.ValidateDirectoryPath(Path.GetTempPath()));
            // Both the ".." runs and the separator are removed.
            Assert.Equal("ab", Utilities.SanitizePath("a../b.."));
        }
        finally
        {
            File.Delete(file);
        }
    }
}
