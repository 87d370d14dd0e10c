using System.Xml;
using GARRIVAN.ADRServiceAPI;
using GARRIVAN.DALLAVIK100;
using GARRIVAN.RalbeNix;
using GARRIVAN.RalbeNix.Services;
using GARRIVAN.Security.consumers.authentication.concrete;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using StandInServers;
using Xunit;

namespace GARRIVAN.Tests.Cloud;

/// <summary>
/// One server serves the whole "cloud" collection. The constructor points the static base URLs of
/// both consumers at it, so every consumer created later in the process talks to this server.
/// </summary>
public class CloudFixture : IDisposable
{
    /// <summary>
    /// Port 0 lets the OS pick a free port, and Url reads the chosen port back.
    /// </summary>
    public CloudServer Server { get; } = CloudServer.Start(0);
    public string Url => $"http://127.0.0.1:{Server.Port}";

    public CloudFixture()
    {
        // These are static settings, so a test that relies on them must belong to the "cloud"
        // collection.
        CloudAPIConsumer.DefaultPathBase = Url;
        ApiConsumer.BaseUrl = Url;
    }

    public void Dispose() => Server.Dispose();
}

/// <summary>
/// xUnit creates one fixture for the collection and runs its tests one after another, so the shared
/// server and the static session state carry over between them.
/// </summary>
[CollectionDefinition("cloud")]
public class CloudCollection : ICollectionFixture<CloudFixture> { }

[Collection("cloud")]
public class CloudTests(CloudFixture cloud)
{
    private static int users;

    /// <summary>Registers a new user, who is then the signed-in one.</summary>
    internal static async Task<(CloudAPIConsumer Api, string Email)> SignUp()
    {
        var api = new CloudAPIConsumer();
        string email = $"user{Interlocked.Increment(ref users)}@example.com";
        var registered = await api.Register(new RegisterContent { FirstName = "Ann", LastName = "Lee", Email = email, MobilePhone = "1", Password = "pw1", PreferEmail = true, Company = "C" });
        Assert.IsType<RegisterCloudResponse>(registered);
        return (api, email);
    }

    [Fact]
    public async Task AccountSignInRefreshAndPasswordReset()
    {
        var (api, email) = await SignUp();
        // A second registration with an e-mail that is already in use is refused.
        Assert.IsType<ErrorCloudResponse>(await api.Register(new RegisterContent { Email = email, Password = "x" }));
        var refused = Assert.IsType<ErrorCloudResponse>(await api.Login(email, "wrong"));
        Assert.Equal("Wrong e-mail or password.", refused.ErrorMessage());

        var login = Assert.IsType<LoginRefreshCloudResponse>(await api.LoginRefresh(email, "pw1"));
        // The token must count as valid both on the consumer and through the static session in
        // CloudAuthScheme.
        Assert.True(api.IsTokenValid(login.token) && new CloudAuthScheme().IsTokenValid());
        Assert.IsType<ErrorCloudResponse>(await api.Refresh("other@example.com", login.refreshtoken));   // not that user's refresh token
        // The session lives in static members of CloudAuthScheme. The refused refresh above must
        // have left the login's token and user name in place.
        Assert.Equal((login.token, email), (CloudAuthScheme.JWTToken, CloudAuthScheme.CurrentUserName));
        // A successful refresh replaces the stored token.
        var refreshed = Assert.IsType<RefreshCloudResponse>(await api.Refresh(email, login.refreshtoken));
        Assert.Equal(refreshed.token, CloudAuthScheme.JWTToken);
        Assert.Equal("Ann Lee", Assert.IsType<UserInfoCloudResponse>(await api.UserInformation()).fullName);
        Assert.IsType<UpdateCloudResponse>(await api.UpdateUser([new CloudUpdate { operation = "update", element = "lastname", value = "Park" }]));
        Assert.IsType<UpdateCloudResponse>(await api.UpdateUser("{\"updates\":[{\"operation\":\"update\",\"element\":\"firstname\",\"value\":\"Bo\"}]}"));
        Assert.Equal("Bo Park", Assert.IsType<UserInfoCloudResponse>(await api.UserInformation()).fullName);

        Assert.IsType<ForgotPasswordCloudResponse>(await api.ForgotPassword(email));
        Assert.IsType<ErrorCloudResponse>(await api.ResetPassword(email, "nocode", "pw2"));
        // The server records the reset code it sent for each e-mail. Any other code is refused.
        Assert.IsType<ResetPasswordCloudResponse>(await api.ResetPassword(email, cloud.Server.SentCodes[email], "pw2"));
        api.Logout();
        Assert.IsType<ErrorCloudResponse>(await api.UserInformation());
        // After the reset, the old password no longer works.
        Assert.IsType<ErrorCloudResponse>(await api.Login(email, "pw1"));
        Assert.Equal(email, Assert.IsType<LoginCloudResponse>(await api.Login(email, "pw2")).username);
        string token = CloudAuthScheme.JWTToken;
        Assert.IsType<ErrorCloudResponse>(await api.Login(email, "pw1"));   // a refused sign-in changes nothing of the session
        Assert.Equal((token, email, "pw2"), (CloudAuthScheme.JWTToken, CloudAuthScheme.CurrentUserEmail, CloudAuthScheme.CurrentUserPassword));
        Assert.False(api.IsTokenValid("not a token"));
    }

    [Fact]
    public async Task SitesAreCreatedUpdatedListedOpenedAndShared()
    {
        // The other user signs up first. The user who signs up last is the signed-in one, so every
        // call below runs as api's user.
        var (other, otherEmail) = await SignUp();
        var (api, email) = await SignUp();
        // An empty site is refused. The next line depends on this refusal leaving no site behind.
        Assert.IsType<ErrorCloudResponse>(await api.CreateSite(new CreateSiteContent()));
        var site = Assert.IsType<CreateSiteCloudResponse>(await api.CreateSite(new CreateSiteContent("Office", "Floor 2", city: "Bend") { Latitude = "44.058", Longitude = "-121.315" }));

        var update = new SiteUpdateContent();
        update.updates.Add(new CloudUpdate { operation = "update", element = "notes", value = "rewired" });
        Assert.IsType<UpdateCloudResponse>(await api.UpdateSite(site.siteid, update));
        // Single means the new user owns exactly the one site created above.
        var listed = Assert.IsType<AllSiteInformationCloudResponse>(await api.AllSiteInformation()).Sites.Single();
        Assert.Equal(("Office", "Bend", "rewired", site.siteid), (listed.siteName, listed.city, listed.notes, listed.siteID));

        var progress = 0;
        // The save callback counts progress events. The count is checked only after Open returns.
        Assert.IsType<SaveSiteCloudResponse>(await api.Save("{\"dlmdb\":{\"room\":\"101\"}}", site.siteid, (s, e) => progress++));
        var opened = Assert.IsType<OpenSiteCloudResponse>(await api.Open(site.siteid));
        Assert.Equal("101", opened.DLMdbXml.SelectSingleNode("/dlmdb/room").InnerText);
        Assert.True(progress > 0);

        Assert.IsType<AddPermissionsCloudResponse>(await api.AddUserToSite(otherEmail, site.siteid, "user", "add"));
        var siteUsers = (await api.GetAuthorizedUsersBySite(site.siteid)).Cast<GetAuthorizedUsersBySiteCloudResponse>();
        // The owner is listed first and the added user second, each in the form "email:level".
        Assert.Equal([$"{email}:owner", $"{otherEmail}:user"], siteUsers.Select(u => $"{u.username}:{u.level}"));
        Assert.IsType<ErrorCloudResponse>((await api.GetAuthorizedUsersBySite("nosite")).Single());

        var near = (await api.GetSitesByGPSLocation("5", "44.1", "-121.3")).Cast<SiteLocationCloudResponse>().Single();   // 3 miles off
        Assert.Equal(("Office", "Bend", site.siteid), (near.siteName, near.city, near.siteID));
        Assert.Empty(await api.GetSitesByGPSLocation("5", "44.2", "-121.3"));   // 10 miles off
    }

    [Fact]
    public async Task FirmwareBranchesAreListedAsTheyAreParsed()
    {
        // Versions must compare as numbers, not as text: 1.10.0 ranks above 1.9.0, which a string
        // comparison would reverse. Version 2.0.1 is on the alpha branch only.
        cloud.Server.AddFirmware("FW-A", 2, "1.9.0");
        cloud.Server.AddFirmware("FW-A", 2, "1.10.0", classId: "3", typeId: "17", flashAddress: "1F000");
        cloud.Server.AddFirmware("FW-A", 2, "2.0.1", "alpha");
        var api = new CloudAPIConsumer();

        // A new consumer starts on the release branch, so 2.0.1 is not offered here.
        var release = Assert.IsType<SingleFirmwareResponse<List<string>>>(await api.GetDeviceLatestFirmwareVersion("FW-A"));
        Assert.Equal((byte)2, release.hardware.Single().hardwareVersion);
        Assert.Equal(["1.10.0"], release.hardware.Single().firmware);
        api.SetFirmwareBranch(FirmwareBranch.Alpha);
        var alpha = Assert.IsType<SingleFirmwareResponse<List<string>>>(await api.GetDeviceLatestFirmwareVersion("FW-A"));
        Assert.Equal(["2.0.1"], alpha.hardware.Single().firmware);
        Assert.IsType<ErrorCloudResponse>(await api.GetDeviceLatestFirmwareVersion("FW-B"));

        // Back on release, the branch where 1.10.0 was added.
        api.SetFirmwareBranch(FirmwareBranch.Release);
        var meta = await api.GetSpecificFirmwareMeta("FW-A", "2", "1.10.0");
        Assert.Equal(("FW-A", "3", "17", "2", "1F000", "1.10.0"), (meta.Model213, meta.ClassID, meta.TypeID, meta.Hardware, meta.FlashAddress, meta.Version));
        // An unknown version returns null, not an error response.
        Assert.Null(await api.GetSpecificFirmwareMeta("FW-A", "2", "1.11.0"));
        cloud.Server.AddParameterFile("FW-A params", "{\"dictionaries\":[{\"id\":\"7\",\"units\":\"%\",\"range\":{\"min\":\"0\",\"max\":\"100\"}}]}");
        Assert.Contains("FW-A params", Assert.IsType<DeviceInfoListCloudResponse>(await api.GetDeviceParameterFileList()).DeviceInfoList);
        var parameter = Assert.IsType<DeviceParameterCloudResponse>(await api.GetDeviceParameterFile("FW-A params")).dictionaries.Single();
        Assert.Equal(("7", "%", "100"), (parameter.Id, parameter.Units, parameter.Range.Max));
    }

    [Fact]
    public async Task CertificateRequestIsSignedByTheCloudCA()
    {
        var (api, email) = await SignUp();
        var keys = new RsaKeyPairGenerator();
        keys.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
        AsymmetricCipherKeyPair pair = keys.GenerateKeyPair();
        var csr = new Pkcs10CertificationRequest("SHA256WITHRSA", new X509Name("CN=device-1"), pair.Public, null, pair.Private);
        var pem = new StringWriter();
        new PemWriter(pem).WriteObject(csr);

        // SignRequest takes PEM text and returns the signed certificate as PEM. For text that is
        // not a request, it returns an empty string.
        string signed = await new DALLAVIKCertSigner().SignRequest(pem.ToString());
        var cert = (Org.BouncyCastle.X509.X509Certificate)new PemReader(new StringReader(signed)).ReadObject();
        // Verify throws unless the certificate was signed with the CA's key, and the throw fails
        // the test.
        cert.Verify(cloud.Server.CaCertificate.GetPublicKey());
        Assert.Equal("CN=device-1", cert.SubjectDN.ToString());
        Assert.Equal(string.Empty, await new DALLAVIKCertSigner().SignRequest("not a request"));
        // Signing the request registers device-1 to the signed-in user.
        Assert.Equal(["device-1"], Assert.IsType<UserDevicesCloudResponse>(await api.GetRegisteredDevices()).devices);

        Assert.IsType<GenericCloudResponse>(await api.AskForSiteRecoveryVerificationCode("device-1"));
        string code = cloud.Server.SentRecoveryCodes[email];
        // The wrong code always differs from the one sent: 000001 if the sent code is 000000,
        // otherwise 000000.
        Assert.IsType<ErrorCloudResponse>(await api.VerifyCode("device-1", code == "000000" ? "000001" : "000000"));
        Assert.IsType<GenericCloudResponse>(await api.VerifyCode("device-1", code));
        Assert.IsType<ErrorCloudResponse>(await api.VerifyCode("device-1", code));   // a code is verified once
        var site = Assert.IsType<CreateSiteCloudResponse>(await api.CreateSite(new CreateSiteContent("Lab", "") { DeviceId = "device-1" }));
        // The clip holds only the site created with DeviceId device-1.
        Assert.Equal([site.siteid], Assert.IsType<RecoverClipCloudResponse>(await api.GenerateClip("device-1")).clip.Keys);

        // roles.message carries the permissions version as integer text. Changing the "user" role
        // afterwards makes that version outdated, and the version one above it is current.
        cloud.Server.SetRolePermissions("owner", new() { ["editSite"] = true });
        var roles = Assert.IsType<UserRolePermissionsCloudResponse>(await api.GetLatestPermissions());
        Assert.True(roles.permissions["owner"]["editSite"]);
        cloud.Server.SetRolePermissions("user", new() { ["editSite"] = false });
        Assert.Equal("outdated", Assert.IsType<GenericCloudResponse>(await api.CheckForLatestPermissions(int.Parse(roles.message))).result);
        Assert.Equal("success", Assert.IsType<GenericCloudResponse>(await api.CheckForLatestPermissions(int.Parse(roles.message) + 1)).result);
    }

    [Fact]
    public async Task TemplatesAreUploadedListedAndDownloaded()
    {
        var (_, email) = await SignUp();
        string path = Path.Combine(Path.GetTempPath(), "Lobby.xml");
        File.WriteAllText(path, "<room name=\"Lobby\" />");
        var template = new XmlDocument();
        template.Load(path);
        var service = new TemplateAPIService();

        Assert.True((await service.UploadTemplate(template, isPublic: false)).IsSuccessStatusCode);
        Assert.Contains("Lobby", await service.GetAvailableTemplateNames(isPublic: false));
        var download = await service.GetTemplate("Lobby", email, isPublic: false);
        Assert.Equal("Lobby.xml", download.Key);
        Assert.Contains("name=\"Lobby\"", new StreamReader(download.Value).ReadToEnd());
        Assert.Null((await service.GetTemplate("Lobby", email)).Value);   // not among the shared ones
    }

    [Fact]
    public async Task UtilitySiteRegistry()
    {
        await SignUp();
        // The server looks up utilities by name. This registers U1 for GetUtilities to return.
        cloud.Server.Utilities["U1"] = "https://utility.example";
        // ApiConsumer uses the token from the sign-up above.
        var adr = new ApiConsumer(CloudAuthScheme.JWTToken);
        var site = new SiteInfo { VenID = "ven1", SiteID = "site-9", SiteType = "school", MacAddress = "00:11", IpAddress = "10.0.0.2", SalesForceID = "sf1" };

        Assert.True((await adr.AppendSite(site)).IsSuccessStatusCode);
        Assert.Equal("school", (await adr.GetSite("site-9")).SiteType);
        // Appending with the same SiteID replaces the stored site, and quotes in a value must
        // survive the round trip.
        site.SiteType = "school \"north\"";
        Assert.True((await adr.AppendSite(site)).IsSuccessStatusCode);
        Assert.Equal(site.SiteType, (await adr.GetSite("site-9")).SiteType);
        Assert.Equal("https://utility.example", (await adr.GetUtilities())["U1"]);
        // Removal reports true while there is a site to remove. The second attempt, with nothing
        // left, reports false.
        Assert.True(await adr.RemoveUtilityFromSite("site-9"));
        Assert.Null(await adr.GetSite("site-9"));
        Assert.False(await adr.RemoveUtilityFromSite("site-9"));
        // A token the server did not issue gives null rather than a response.
        Assert.Null(await new ApiConsumer("forged").GetUtilities());
    }
}
