using GARRIVAN.Security.consumers.authentication.concrete;
using GARRIVAN.Security.consumers.authentication.interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace GARRIVAN.RalbeNix
{
    /// <summary>
    /// The cloud client: each consumer call is one HTTP request to a route under PathBase. The
    /// Content bodies go as forms, answers are read into the CloudResponse types, and any status
    /// other than a success comes back as an ErrorCloudResponse. The signed-in session (token, user)
    /// is the one CloudAuthScheme keeps.
    /// </summary>
    public class CloudAPIConsumer : ICloudConsumer
    {
        /// <summary>
        /// Address of the cloud service that each new consumer starts with in PathBase.
        /// </summary>
        public static string DefaultPathBase { get; set; }

        public string PathBase { get; set; }

        private IAuthenticationScheme scheme;
        private HttpClient client;
        /// <summary>
        /// Stays Release until SetFirmwareBranch is called, and applies to this consumer only.
        /// </summary>
        private FirmwareBranch firmwareBranch = FirmwareBranch.Release;

        public CloudAPIConsumer()
        {
            // Copied at construction, so a later change to DefaultPathBase affects only consumers
            // created after it.
            PathBase = DefaultPathBase;
            // Every consumer starts on a CloudAuthScheme; ApplyScheme replaces both the scheme and
            // the client.
            ApplyScheme(new CloudAuthScheme());
        }

        /// <summary>
        /// Requests that send the token go through this scheme, on a client built with its handler.
        /// </summary>
        public void ApplyScheme(IAuthenticationScheme authScheme)
        {
            scheme = authScheme;
            // The client is rebuilt so token requests always go through the current scheme's
            // handler.
            client = new HttpClient(scheme.GetClientHandler(null));
        }

        #region HTTP helpers
        public Uri GetUri(string uri) => new Uri($"{PathBase.TrimEnd('/')}/{uri.TrimStart('/')}");

        public Task<HttpResponseMessage> PostToAPI(Uri uri, HttpContent content, bool sendToken = false) => Send(c => c.PostAsync(uri, content), sendToken);

        public Task<HttpResponseMessage> GetFromAPI(Uri uri, bool sendToken = false) => Send(c => c.GetAsync(uri), sendToken);

        private Task<HttpResponseMessage> Send(Func<HttpClient, Task<HttpResponseMessage>> request, bool sendToken)
        {
            if (sendToken)
            {
                // The scheme adds its token and sends through the shared client.
                return scheme.MakeRequest(client, request);
            }
            // The client is shared, so any Authorization left by an earlier token request is
            // cleared before an anonymous one goes out.
            client.DefaultRequestHeaders.Authorization = null;
            return request(client);
        }

        private async Task<CloudResponse> Get<T>(string route, bool sendToken = true) where T : CloudResponse
        {
            return await Read<T>(await GetFromAPI(GetUri(route), sendToken));
        }

        private async Task<CloudResponse> PostForm<T>(string route, Dictionary<string, string> form, bool sendToken = true) where T : CloudResponse
        {
            return await Read<T>(await PostToAPI(GetUri(route), new FormUrlEncodedContent(form), sendToken));
        }

        private async Task<CloudResponse> PostJson<T>(string route, string json) where T : CloudResponse
        {
            return await Read<T>(await PostToAPI(GetUri(route), new StringContent(json, Encoding.UTF8, "application/json"), true));
        }

        private static async Task<CloudResponse> Read<T>(HttpResponseMessage response) where T : CloudResponse
        {
            string body = await response.Content.ReadAsStringAsync();
            // Callers tell success from failure by the returned type, not by catching. Any
            // non-success status becomes an ErrorCloudResponse.
            return response.IsSuccessStatusCode ? JsonConvert.DeserializeObject<T>(body) : Error(response.StatusCode, response.ReasonPhrase, body);
        }

        /// <summary>
        /// Reads a JSON list answer into one response per item, or a single error.
        /// </summary>
        private async Task<IEnumerable<CloudResponse>> GetList<T>(string route) where T : CloudResponse
        {
            HttpResponseMessage response = await GetFromAPI(GetUri(route), true);
            string body = await response.Content.ReadAsStringAsync();
            // A failure comes back as a one-item list holding the error, so callers check the type
            // of the first item.
            return response.IsSuccessStatusCode
                ? JsonConvert.DeserializeObject<List<T>>(body)
                : new List<CloudResponse> { Error(response.StatusCode, response.ReasonPhrase, body) };
        }

        private static ErrorCloudResponse Error(HttpStatusCode status, string reason, string body)
        {
            ErrorCloudResponse error = null;
            try
            {
                // The service's own error body is used when it parses. Otherwise the status and
                // reason stand in, so a 503 gives result "503".
                error = JsonConvert.DeserializeObject<ErrorCloudResponse>(body);
            }
            catch (JsonException)
            {
            }
            return error ?? new ErrorCloudResponse { result = ((int)status).ToString(), message = reason };
        }

        private static void StartSession(CloudResponse response)
        {
            // Any other response, errors included, leaves the session as it was.
            if (response is LoginCloudResponse login)
            {
                CloudAuthScheme.JWTToken = login.token;
                CloudAuthScheme.CurrentUserName = login.username;
            }
        }
        #endregion

        public async Task<CloudResponse> Ping() => await Get<PingCloudResponse>("ping", false);

        #region User
        public async Task<CloudResponse> Login(string email, string password)
        {
            // The credentials go into the shared CloudAuthScheme fields for the login call. When
            // the answer is not a login, the previous credentials are put back.
            string sessionEmail = CloudAuthScheme.CurrentUserEmail, sessionPassword = CloudAuthScheme.CurrentUserPassword;
            CloudAuthScheme.CurrentUserEmail = email;
            CloudAuthScheme.CurrentUserPassword = password;
            CloudResponse response = await Read<LoginCloudResponse>(await scheme.Login(client, GetUri("user/login")));
            StartSession(response);
            if (!(response is LoginCloudResponse))
            {
                CloudAuthScheme.CurrentUserEmail = sessionEmail;
                CloudAuthScheme.CurrentUserPassword = sessionPassword;
            }
            return response;
        }

        /// <summary>
        /// Logs in and also receives a refresh token, for Refresh.
        /// </summary>
        public async Task<CloudResponse> LoginRefresh(string email, string password)
        {
            // Sent without a token. The session fields change only when the answer is a
            // LoginRefreshCloudResponse.
            CloudResponse response = await PostForm<LoginRefreshCloudResponse>("user/loginrefresh", new LoginContent(email, password), false);
            if (response is LoginRefreshCloudResponse login)
            {
                CloudAuthScheme.CurrentUserEmail = email;
                CloudAuthScheme.CurrentUserPassword = password;
                CloudAuthScheme.JWTToken = login.token;
                CloudAuthScheme.CurrentUserName = login.username;
            }
            return response;
        }

        /// <summary>
        /// The refresh token goes in Authorization, the user name in the form; the new token
        /// replaces the session's.
        /// </summary>
        public async Task<CloudResponse> Refresh(string username, string refreshToken)
        {
            // The refresh token stands in as the session token for this one call. On any other
            // answer, both the token and the user name revert.
            string sessionToken = CloudAuthScheme.JWTToken, sessionUser = CloudAuthScheme.CurrentUserName;
            CloudAuthScheme.CurrentUserName = username;
            CloudAuthScheme.JWTToken = refreshToken;
            // A new CloudAuthScheme performs the refresh, whichever scheme has been applied.
            CloudResponse response = await Read<RefreshCloudResponse>(await new CloudAuthScheme().Refresh(client, GetUri("user/refresh")));
            CloudAuthScheme.JWTToken = response is RefreshCloudResponse refreshed ? refreshed.token : sessionToken;
            CloudAuthScheme.CurrentUserName = response is RefreshCloudResponse ? username : sessionUser;
            return response;
        }

        /// <summary>
        /// Logout is left entirely to the applied scheme.
        /// </summary>
        public void Logout() => scheme.Logout();

        public async Task<CloudResponse> UserInformation() => await Get<UserInfoCloudResponse>("user");

        public async Task<CloudResponse> ForgotPassword(string email) => await PostForm<ForgotPasswordCloudResponse>("user/forgotpassword", new ForgotPasswordContent(email), false);

        public async Task<CloudResponse> ResetPassword(string email, string code, string password) => await PostForm<ResetPasswordCloudResponse>("user/resetpassword", new ResetPasswordContent(email, code, password), false);

        /// <summary>
        /// A registration answers like a login, so the new user is signed in.
        /// </summary>
        public async Task<CloudResponse> Register(RegisterContent data)
        {
            // Sent without a token.
            CloudResponse response = await PostForm<RegisterCloudResponse>("user/register", data, false);
            StartSession(response);
            return response;
        }

        public async Task<CloudResponse> UpdateUser(string data) => await PostJson<UpdateCloudResponse>("user/update", data);

        /// <summary>
        /// User updates travel in the same SiteUpdateContent shape as site updates.
        /// </summary>
        public async Task<CloudResponse> UpdateUser(IEnumerable<CloudUpdate> updates) => await UpdateUser(JsonConvert.SerializeObject(new SiteUpdateContent(updates.ToList())));

        public async Task<CloudResponse> GetRegisteredDevices() => await Get<UserDevicesCloudResponse>("user/devices");

        /// <summary>
        /// Only the expiry is read; a null or malformed token is not valid.
        /// </summary>
        public bool IsTokenValid(string token)
        {
            try
            {
                // ValidTo is in UTC, so it is compared with UtcNow rather than local time.
                return new JwtSecurityTokenHandler().ReadJwtToken(token).ValidTo > DateTime.UtcNow;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Site
        public async Task<CloudResponse> CreateSite(CreateSiteContent data) => await PostForm<CreateSiteCloudResponse>("site/create", data);

        /// <summary>
        /// Uploads the site's config data with a web client, which reports the upload progress.
        /// </summary>
        public async Task<CloudResponse> Save(string data, string siteId, UploadProgressChangedEventHandler? handler = null)
        {
            using (var web = new DALLAVIKWebClient { Timeout = 100000 })
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                if (!string.IsNullOrEmpty(CloudAuthScheme.JWTToken))
                {
                    // The token is sent as the whole Authorization value, with no scheme prefix.
                    // With no token, no Authorization header is sent at all.
                    web.Headers[HttpRequestHeader.Authorization] = CloudAuthScheme.JWTToken;
                }
                if (handler != null)
                {
                    web.UploadProgressChanged += handler;
                }
                try
                {
                    // Only failures that carry an HTTP response become an ErrorCloudResponse.
                    // Timeouts and connection failures reach the caller as WebException.
                    return JsonConvert.DeserializeObject<SaveSiteCloudResponse>(await web.UploadStringTaskAsync(GetUri($"site/{siteId}/save"), data));
                }
                catch (WebException ex) when (ex.Response is HttpWebResponse failed)
                {
                    using (var reader = new System.IO.StreamReader(failed.GetResponseStream()))
                    {
                        return Error(failed.StatusCode, failed.StatusDescription, reader.ReadToEnd());
                    }
                }
            }
        }

        public async Task<CloudResponse> Open(string siteId) => await Get<OpenSiteCloudResponse>($"site/{siteId}/open");

        public async Task<CloudResponse> SiteInformation(string siteId) => await Get<SiteInformationCloudResponse>($"site/{siteId}");

        public async Task<CloudResponse> AllSiteInformation() => await Get<AllSiteInformationCloudResponse>("sites");

        /// <summary>
        /// A null lastChange is sent as an empty value.
        /// </summary>
        public async Task<CloudResponse> GetLatest(string siteId, string lastChange) => await Get<GetLatestResponse>($"site/{siteId}/latest?lastChange={Uri.EscapeDataString(lastChange ?? "")}");

        public async Task<CloudResponse> UpdateSite(string siteId, SiteUpdateContent data) => await PostJson<UpdateCloudResponse>($"site/{siteId}/update", JsonConvert.SerializeObject(data));

        public async Task<IEnumerable<CloudResponse>> GetSitesByGPSLocation(string distance, string latitude, string longitude) =>
            await GetList<SiteLocationCloudResponse>($"sites/location?distance={Uri.EscapeDataString(distance)}&latitude={Uri.EscapeDataString(latitude)}&longitude={Uri.EscapeDataString(longitude)}");

        public async Task<IEnumerable<CloudResponse>> GetAuthorizedUsersBySite(string siteId) => await GetList<GetAuthorizedUsersBySiteCloudResponse>($"site/{siteId}/users");

        /// <summary>
        /// The ack goes in a CreateSiteContent with only SiteId and SiteAck set.
        /// </summary>
        public async Task<CloudResponse> AddAckToSite(string siteId, string ack) => await PostForm<AddAckCloudResponse>($"site/{siteId}/ack", new CreateSiteContent { SiteId = siteId, SiteAck = ack });

        public async Task<CloudResponse> AddUserToSite(string username, string siteId, string permissions, string operation) =>
            await PostForm<AddPermissionsCloudResponse>($"site/{siteId}/users", new Content { ["username"] = username, ["permissions"] = permissions, ["operation"] = operation });
        #endregion

        #region Security
        public async Task<CloudResponse> AskForSiteRecoveryVerificationCode(string deviceId) => await PostForm<GenericCloudResponse>("security/recovery", new Content { ["deviceId"] = deviceId });

        public async Task<CloudResponse> VerifyCode(string deviceId, string code) => await PostForm<GenericCloudResponse>("security/recovery/verify", new Content { ["deviceId"] = deviceId, ["code"] = code });

        public async Task<CloudResponse> GenerateClip(string deviceId) => await PostForm<RecoverClipCloudResponse>("security/clip", new Content { ["deviceId"] = deviceId });

        public async Task<CloudResponse> GenerateUserAccessTokens(string siteId) => await Get<SiteAccessTokenCloudResponse>($"site/{siteId}/accesstokens");

        /// <summary>
        /// The signed certificate (PEM) comes back in the message.
        /// </summary>
        public async Task<CloudResponse> SignCSRPEM(string csr) => await PostForm<SignedCertResponse>("security/sign", new Content { ["csr"] = csr });

        public async Task<CloudResponse> CheckForLatestPermissions(int version) => await Get<GenericCloudResponse>($"permissions/check?version={version}");

        public async Task<CloudResponse> GetLatestPermissions() => await Get<UserRolePermissionsCloudResponse>("permissions");
        #endregion

        #region Firmware
        public void SetFirmwareBranch(FirmwareBranch branch) => firmwareBranch = branch;

        /// <summary>
        /// Every version of every device, as the release listing is shaped.
        /// </summary>
        public async Task<CloudResponse> GetAllDeviceFirmwareVersions()
        {
            HttpResponseMessage response = await GetFromAPI(GetUri("firmware/all"), true);
            string body = await response.Content.ReadAsStringAsync();
            // Always parsed as the Release listing, whatever branch SetFirmwareBranch chose.
            return response.IsSuccessStatusCode
                ? new FirmwareListCloudResponse<List<string>> { firmwares = FirmwareBranch.Release.ParseLatestFirmwareResponse(body) }
                : Error(response.StatusCode, response.ReasonPhrase, body);
        }

        /// <summary>
        /// The latest versions on the chosen branch, parsed as that branch lists them.
        /// </summary>
        public async Task<CloudResponse> GetAllDeviceLatestFirmwareVersions()
        {
            // The chosen branch decides both the route and how the answer is parsed.
            HttpResponseMessage response = await GetFromAPI(GetUri($"firmware/{firmwareBranch.ListUrl}"), true);
            string body = await response.Content.ReadAsStringAsync();
            return response.IsSuccessStatusCode
                ? new FirmwareListCloudResponse<List<string>> { firmwares = firmwareBranch.ParseLatestFirmwareResponse(body) }
                : Error(response.StatusCode, response.ReasonPhrase, body);
        }

        public async Task<CloudResponse> GetDeviceFirmwareVersion(string device) => OneDevice(await GetAllDeviceFirmwareVersions(), device);

        public async Task<CloudResponse> GetDeviceLatestFirmwareVersion(string device) => OneDevice(await GetAllDeviceLatestFirmwareVersions(), device);

        private static CloudResponse OneDevice(CloudResponse list, string device)
        {
            if (list is FirmwareListCloudResponse<List<string>> firmwareList)
            {
                // The first entry whose device matches exactly is returned; none gives a 404
                // ErrorCloudResponse. An error from the listing passes through unchanged.
                return (CloudResponse)firmwareList.firmwares.FirstOrDefault(f => f.device == device)
                    ?? new ErrorCloudResponse { result = "404", message = $"No firmware for {device}." };
            }
            return list;
        }

        /// <summary>
        /// The branch maps the version to the file part of the route, so meta and download for one
        /// version point at the same file.
        /// </summary>
        private string FirmwareRoute(string kind, string device, string hardwareVersion, string firmwareVersion) =>
            $"firmware/{kind}/{device}/{hardwareVersion}/{firmwareBranch.GetFileURL(firmwareVersion)}";

        /// <summary>
        /// Null when the service has no such image.
        /// </summary>
        public async Task<FirmwareDownload> DownloadSpecificFirmware(string device, string hardwareVersion, string firmwareVersion)
        {
            HttpResponseMessage response = await GetFromAPI(GetUri(FirmwareRoute("download", device, hardwareVersion, firmwareVersion)), true);
            if (!response.IsSuccessStatusCode)
            {
                return null;
            }
            // The file name comes from Content-Disposition with its quotes trimmed, or null
            // without that header. The response is not disposed here, so the caller can still read
            // the stream.
            return new FirmwareDownload(response.Content.Headers.ContentDisposition?.FileName?.Trim('"'), await response.Content.ReadAsStreamAsync());
        }

        /// <summary>
        /// The as cast turns an ErrorCloudResponse into null, so every failure comes back as null.
        /// </summary>
        public async Task<FirmwareMetaDataResponse> GetSpecificFirmwareMeta(string device, string hardwareVersion, string firmwareVersion) =>
            await Get<FirmwareMetaDataResponse>(FirmwareRoute("meta", device, hardwareVersion, firmwareVersion)) as FirmwareMetaDataResponse;

        public async Task<CloudResponse> GetDeviceParameterFileList()
        {
            HttpResponseMessage response = await GetFromAPI(GetUri("deviceinfo"), true);
            string body = await response.Content.ReadAsStringAsync();
            // RawJSON keeps the unparsed body alongside the parsed list.
            return response.IsSuccessStatusCode
                ? new DeviceInfoListCloudResponse { DeviceInfoList = JsonConvert.DeserializeObject<List<string>>(body), RawJSON = body }
                : Error(response.StatusCode, response.ReasonPhrase, body);
        }

        public async Task<CloudResponse> GetDeviceParameterFile(string deviceInfoName)
        {
            // The name is escaped as a single path segment, so a '/' in it does not split the
            // route.
            HttpResponseMessage response = await GetFromAPI(GetUri($"deviceinfo/{Uri.EscapeDataString(deviceInfoName)}"), true);
            string body = await response.Content.ReadAsStringAsync();
            return response.IsSuccessStatusCode
                ? new DeviceParameterCloudResponse { dictionaries = JsonConvert.DeserializeObject<PropertyTableDefinition>(body).Dictionaries, RawJSON = body }
                : Error(response.StatusCode, response.ReasonPhrase, body);
        }
        #endregion
    }
}
