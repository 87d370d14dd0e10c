using System.IO;
using System.Net.Http;
using System.Text;
using GARRIVAN.DeviceTypes;
using GARRIVAN.Encoder;
using GARRIVAN.LMBRAPI.Query;
using GARRIVAN.LMBRAPI.Tls;
using GARRIVAN.Security;
using GARRIVAN.Security.consumers.authentication.interfaces;
using Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GARRIVAN.LMBRAPI
{
  /// <summary>
  /// The client of one gateway's web API (ILMBRApi). Every call is one request to
  /// https://{TargetAddress}/api/...; the gateway answers with the LMBResponse envelope. Requests
  /// go through the authentication scheme's handler: by default LmbrAuthScheme, HTTPS over
  /// BouncyCastle TLS with the client certificate of the IX509CertProvider.
  /// Routes (all under /api):
  ///   login, version, id, mac, events/history, ip, ack, ack/forward, pans, pans/{name},
  ///   pans/active, move_devices, move_device, bacnet, bacnet/server_switch,
  ///   contiki/server_switch, contiki/reboot, coap/socket_7k, factory_reset, clock/update,
  ///   multi_lmbr, multi_lmbr/is_primary, multi_lmbr/is_child, multi_lmbr/primary,
  ///   multi_lmbr/children[/{id}], multi_lmbr/set_to_child, multi_lmbr/undo_set_to_child,
  ///   pan_repair, restart, websocket/restart, time, time_php, timezone, coordinates,
  ///   schedule[/{id}], astro_times, holidays, holidays/custom[/{id}], holidays/default[/{id}],
  ///   locations[/{id}], device_locations, scene_categories[/{id}], scenes[/{id}],
  ///   retransmission[/{id}], retransmit, demand_response/automated, demand_response/manual,
  ///   harvesting, ota_window, function_table[/{id}], routes, firmware, logs/archive,
  ///   devices, devices/by_network, devices/keep_awake, devices/reboot, and per device
  ///   devices/{id}/: location, pairs[/{mac}], identify, harvested_data, data, leaf_status,
  ///   bacnet_export, pnl_lock, connection_strength, swinfo, keep_awake, reboot, factory_reset,
  ///   clear_parameters, action_table, skills, table_list, table_list/count, simulate_scene,
  ///   fade, harvesting, lmdl/dlh, lmdl/calibration, lmdl/load_level, lmdl/calibration_reading,
  ///   lmdl/zones/{zone}, lmdl/test_mode, dlh/override_mode, dlh/override_duration, dlh/target,
  ///   group, share_ptp_bindings, group_tags, operating_mode, motion_test,
  ///   lmfs/calibration_mode, lmfs/zone, lmfs/calibration_reading, lmfs/zones/{zone},
  ///   lmfs/test_mode.
  /// </summary>
  public class LmbrApiConsumer : ILMBRApi
  {
    /// <summary>
    /// Kept so that RefreshApiWithDefaultAuthScheme can build a new consumer with the same
    /// certificates.
    /// </summary>
    protected readonly IX509CertProvider certProvider;
    protected readonly IAuthenticationScheme authScheme;
    /// <summary>
    /// Kept so that a firmware upload can attach its progress to the handler.
    /// </summary>
    private readonly HttpMessageHandler handler;

    public string TargetAddress { get; set; }

    /// <summary>
    /// The gateway's id, when the caller knows it.
    /// </summary>
    public string LmbrId { get; set; }

    /// <summary>
    /// There is one client per consumer. It is shared by every request and built over the scheme's
    /// handler.
    /// </summary>
    public HttpClient HttpClient { get; }

    /// <summary>
    /// Builds a consumer with no address and no certificate provider, so TargetAddress must be set
    /// before any request.
    /// </summary>
    public LmbrApiConsumer() : this(null, null)
    {
    }

    public LmbrApiConsumer(string targetAddress, IX509CertProvider certProvider, IAuthenticationScheme authScheme = null)
    {
      TargetAddress = targetAddress;
      this.certProvider = certProvider;
      // Without a scheme, the default LmbrAuthScheme is used.
      this.authScheme = authScheme ?? new LmbrAuthScheme();
      // The handler is built once from the certificate provider. Using a different provider needs
      // a new consumer, which is what RefreshApiWithDefaultAuthScheme builds.
      handler = this.authScheme.GetClientHandler(certProvider);
      HttpClient = new HttpClient(handler);
    }

    internal virtual Uri GetUri(string uri) => new Uri($"https://{TargetAddress}{uri}");

    private Uri Api(string route) => GetUri("/api/" + route);

    /// <summary>
    /// Escapes one path segment, so slashes and colons in an id cannot change the route. Null
    /// becomes empty. For example, "a b/c" becomes "a%20b%2Fc".
    /// </summary>
    private static string E(string segment) => Uri.EscapeDataString(segment ?? string.Empty);

    /// <summary>
    /// Only an exact "OK" status counts. A null response, a null meta or any other status gives
    /// false.
    /// </summary>
    private static bool Ok<T>(LMBResponse<T> response) => response?.meta?.status == "OK";

    /// <summary>
    /// Serialized with Newtonsoft defaults as a UTF-8 application/json body.
    /// </summary>
    private static HttpContent Json(object value) => new StringContent(JsonConvert.SerializeObject(value), Encoding.UTF8, "application/json");

    /// <summary>
    /// The consumer itself plays no part in logging; the message goes straight to the static
    /// Logger.
    /// </summary>
    public void Log(string message, LogType type, Exception ex) => Logger.Log(type, message, ex);

    #region Requests

    protected Task<LMBResponse<T>> GetFromLmbr<T>(Uri uri, CancellationToken cancellationToken = default) => SendToLmbr<T>(HttpMethod.Get, uri, null, cancellationToken);

    protected Task<LMBResponse<T>> PostToLmbr<T>(Uri uri, HttpContent content, CancellationToken cancellationToken = default) => SendToLmbr<T>(HttpMethod.Post, uri, content, cancellationToken);

    /// <summary>
    /// HttpMethod is built from the verb name, which works on frameworks without HttpMethod.Patch.
    /// </summary>
    protected Task<LMBResponse<T>> PatchToLmbr<T>(Uri uri, HttpContent content, CancellationToken cancellationToken = default) => SendToLmbr<T>(new HttpMethod("PATCH"), uri, content, cancellationToken);

    protected Task<LMBResponse<T>> DeleteFromLmbr<T>(Uri uri, CancellationToken cancellationToken = default) => SendToLmbr<T>(HttpMethod.Delete, uri, null, cancellationToken);

    /// <summary>
    /// The message is built inside the lambda, so every time the scheme calls it a new
    /// HttpRequestMessage is made around the same content object.
    /// </summary>
    private async Task<HttpResponseMessage> Send(HttpMethod method, Uri uri, HttpContent content, CancellationToken cancellationToken) =>
      await authScheme.MakeRequest(HttpClient, client => client.SendAsync(new HttpRequestMessage(method, uri) { Content = content }, cancellationToken)).ConfigureAwait(false);

    /// <summary>
    /// An error the gateway reports in the envelope comes back in errors; a reply that is no
    /// envelope comes back as an error naming the HTTP status, unless the status says success.
    /// </summary>
    private async Task<LMBResponse<T>> SendToLmbr<T>(HttpMethod method, Uri uri, HttpContent content, CancellationToken cancellationToken)
    {
      var response = await Send(method, uri, content, cancellationToken).ConfigureAwait(false);
      // The body is read as text before parsing, whatever the status.
      var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
      try
      {
        // Newtonsoft returns null for an empty or "null" body instead of throwing, so that case
        // falls through to the status check below.
        var parsed = JsonConvert.DeserializeObject<LMBResponse<T>>(body);
        if (parsed != null)
          return parsed;
      }
      catch (JsonException) when (!response.IsSuccessStatusCode)
      {
      }
      // A success status with no envelope throws JsonSerializationException.
      // DeviceDiscoveryProcess catches exactly this type around its device request.
      if (response.IsSuccessStatusCode)
        throw new JsonSerializationException($"Empty reply from {uri.AbsolutePath}.");
      // For example, a 404 gives meta.status "404" and the single error "404 Not Found". data
      // keeps its default, so callers that read data get null, zero or false, and Ok returns
      // false.
      return new LMBResponse<T>()
      {
        meta = new LMBResponseMeta() { status = ((int)response.StatusCode).ToString() },
        errors = new List<string>() { $"{(int)response.StatusCode} {response.ReasonPhrase}" },
      };
    }

    /// <summary>
    /// Unlike SendToLmbr, a failure status throws HttpRequestException here instead of returning an
    /// envelope. The caller reads and disposes the returned stream.
    /// </summary>
    private async Task<Stream> GetStream(HttpMethod method, Uri uri, HttpContent content, CancellationToken cancellationToken)
    {
      var response = await Send(method, uri, content, cancellationToken).ConfigureAwait(false);
      response.EnsureSuccessStatusCode();
      return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
    }

    #endregion

    #region Gateway

    /// <summary>
    /// The result reflects the HTTP status only; the body is not parsed.
    /// </summary>
    public async Task<bool> Login()
    {
      var response = await authScheme.Login(HttpClient, Api("login")).ConfigureAwait(false);
      return response.IsSuccessStatusCode;
    }

    /// <summary>
    /// data is null when the gateway returns an error envelope.
    /// </summary>
    public async Task<WebApiVersionResponse> GetLMBRVersionInfo(CancellationToken cancellationToken = default) => (await GetFromLmbr<WebApiVersionResponse>(Api("version"), cancellationToken).ConfigureAwait(false)).data;

    /// <summary>
    /// A missing data object gives null instead of throwing.
    /// </summary>
    public async Task<string> GetLMBRId(CancellationToken cancellationToken = default) => (await GetFromLmbr<WebApiIdResponse>(Api("id"), cancellationToken).ConfigureAwait(false)).data?.siteID;

    public async Task<string> GetLMBRMacAddress(CancellationToken cancellationToken = default) => (await GetFromLmbr<string>(Api("mac"), cancellationToken).ConfigureAwait(false)).data;

    public async Task<List<JObject>> GetLMBREventHistory(Dictionary<string, string> parameters, CancellationToken cancellationToken = default) => (await GetFromLmbr<List<JObject>>(Api("events/history" + QueryString.Build(parameters)), cancellationToken).ConfigureAwait(false)).data;

    public async Task<WebApiIpValues> GetIPValues(CancellationToken cancellationToken = default) => (await GetFromLmbr<WebApiIpValues>(Api("ip"), cancellationToken).ConfigureAwait(false)).data;

    public async Task<bool> SetIPValues(WebApiIpValues ipValues, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("ip"), FormEncoder.Form(ipValues), cancellationToken).ConfigureAwait(false));

    public async Task<bool> SecureWithACK(string siteID, string ACK, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("ack"), FormEncoder.Form(("site_id", siteID), ("ack", ACK)), cancellationToken).ConfigureAwait(false));

    public async Task<bool> RemoveACK(CancellationToken cancellationToken = default) => Ok(await DeleteFromLmbr<object>(Api("ack"), cancellationToken).ConfigureAwait(false));

    public async Task<bool> ForwardACKToOtherLMBR(string lmbrID, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("ack/forward"), FormEncoder.Form(("lmbr_id", lmbrID)), cancellationToken).ConfigureAwait(false));

    /// <summary>
    /// False when data is missing or has no ack property.
    /// </summary>
    public async Task<bool> IsSecuredWithACK(CancellationToken cancellationToken = default) => (await GetFromLmbr<JObject>(Api("ack"), cancellationToken).ConfigureAwait(false)).data?["ack"] != null;

    /// <summary>
    /// The network name goes in the path and is escaped, while the LMBR id goes in the query.
    /// </summary>
    public async Task<WebApiPan> GetAssociatedPan(string lmbrID, string networkName, CancellationToken cancellationToken = default) => (await GetFromLmbr<WebApiPan>(Api($"pans/{E(networkName)}" + QueryString.Build(("lmbr_id", lmbrID))), cancellationToken).ConfigureAwait(false)).data;

    public async Task<IDictionary<string, WebApiPan>> GetAllPans(CancellationToken cancellationToken = default) => (await GetFromLmbr<Dictionary<string, WebApiPan>>(Api("pans"), cancellationToken).ConfigureAwait(false)).data;

    public Task<LMBResponse<object>> RemovePan(string name, CancellationToken cancellationToken = default) => DeleteFromLmbr<object>(Api($"pans/{E(name)}"), cancellationToken);

    public Task<LMBResponse<WebApiPanResponse>> SetPanName(string oldName, string newName, CancellationToken cancellationToken = default) => PatchToLmbr<WebApiPanResponse>(Api($"pans/{E(oldName)}"), FormEncoder.Form(("profile_name", newName)), cancellationToken);

    public Task<LMBResponse<object>> SendPanParameters(WebApiPan newPan, CancellationToken cancellationToken = default) => PostToLmbr<object>(Api("pans"), Json(newPan), cancellationToken);

    public async Task<bool> SetActivePan(string id, string profileName, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("pans/active"), FormEncoder.Form(("lmbr_id", id), ("profile_name", profileName)), cancellationToken).ConfigureAwait(false));

    /// <summary>
    /// The target is named by LMBR id. The reply maps each device to a success flag.
    /// </summary>
    public async Task<Dictionary<string, bool>> MoveDevicesToPAN(string destinationId, Dictionary<string, string> idHostPairs, bool shouldRebootDevices, CancellationToken cancellationToken = default) => (await PostToLmbr<Dictionary<string, bool>>(Api("move_devices"), FormEncoder.Form(("lmbr_id", destinationId), ("devices", idHostPairs), ("reboot", shouldRebootDevices)), cancellationToken).ConfigureAwait(false)).data;

    /// <summary>
    /// Uses the same route as MoveDevicesToPAN, but the target is named by PAN name instead of LMBR
    /// id.
    /// </summary>
    public async Task<Dictionary<string, bool>> MoveDeviceListToPAN(string destinationPANName, Dictionary<string, string> idHostPairs, bool shouldRebootDevice, CancellationToken cancellationToken = default) => (await PostToLmbr<Dictionary<string, bool>>(Api("move_devices"), FormEncoder.Form(("pan", destinationPANName), ("devices", idHostPairs), ("reboot", shouldRebootDevice)), cancellationToken).ConfigureAwait(false)).data;

    public Task<LMBResponse<MoveNetworkResult>> MoveDeviceToPAN(string deviceIP, string lmbrId, string destinationPANName, bool shouldRebootDevice, CancellationToken cancellationToken = default) => PostToLmbr<MoveNetworkResult>(Api("move_device"), FormEncoder.Form(("ip", deviceIP), ("lmbr_id", lmbrId), ("pan", destinationPANName), ("reboot", shouldRebootDevice)), cancellationToken);

    /// <summary>
    /// netDeviceId is sent as instance_number.
    /// </summary>
    public async Task<bool> SetBacnetParameters(bool bacnetEnabled, ushort ipv4NN, ushort ipv6NN, ushort port, int netDeviceId, CancellationToken cancellationToken = default) => Ok(await SetBACnetParameters(bacnetEnabled, ipv4NN, ipv6NN, port, netDeviceId, cancellationToken).ConfigureAwait(false));

    public Task<LMBResponse<JObject>> SetBACnetParameters(bool bacnetEnabled, ushort ipv4NN, ushort ipv6NN, ushort port, int instanceNumber, CancellationToken cancellationToken = default) => PostToLmbr<JObject>(Api("bacnet"), FormEncoder.Form(("enabled", bacnetEnabled), ("ipv4_nn", ipv4NN), ("ipv6_nn", ipv6NN), ("port", port), ("instance_number", instanceNumber)), cancellationToken);

    public async Task<bool> SetBacnetServerSwitch(int value, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("bacnet/server_switch"), FormEncoder.Form(("bacnet_server_switch", value)), cancellationToken).ConfigureAwait(false));

    /// <summary>
    /// A missing reply or value reads as 0. A value that is not a whole number makes int.Parse
    /// throw FormatException.
    /// </summary>
    public async Task<int> GetBacnetServerSwitch(CancellationToken cancellationToken = default) => int.Parse((await GetFromLmbr<BacnetServerSwitchResponse>(Api("bacnet/server_switch"), cancellationToken).ConfigureAwait(false)).data?.bacnet_server_switch ?? "0");

    public async Task<bool?> GetContikiServerSwitch(CancellationToken cancellationToken = default)
    {
      var value = (await GetFromLmbr<ContikiServerSwitchResponse>(Api("contiki/server_switch"), cancellationToken).ConfigureAwait(false)).data?.contiki_server_switch;
      // Three states: null when the gateway gives no value, true only for "1", and false for
      // anything else.
      return value == null ? null : value == "1";
    }

    public async Task<bool> SetContikiServerSwitch(bool enabled, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("contiki/server_switch"), FormEncoder.Form(("contiki_server_switch", enabled)), cancellationToken).ConfigureAwait(false));

    public async Task<bool> SetCoapSocket7k(bool enabled, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("coap/socket_7k"), FormEncoder.Form(("enabled", enabled)), cancellationToken).ConfigureAwait(false));

    /// <summary>
    /// Only the task is returned, so an error envelope is discarded. An empty successful reply
    /// still throws.
    /// </summary>
    public Task FactoryResetLMBR(CancellationToken cancellationToken = default) => PostToLmbr<object>(Api("factory_reset"), null, cancellationToken);

    public Task UpdateClock(CancellationToken cancellationToken = default) => PostToLmbr<object>(Api("clock/update"), null, cancellationToken);

    public Task<LMBResponse<MultiLMBRData>> GetMultiLMBRData(CancellationToken cancellationToken = default) => GetFromLmbr<MultiLMBRData>(Api("multi_lmbr"), cancellationToken);

    /// <summary>
    /// A failure status gives the default false, the same as a real false.
    /// </summary>
    public async Task<bool> GetIsPrimary(string id, CancellationToken cancellationToken = default) => (await GetFromLmbr<bool>(Api("multi_lmbr/is_primary" + QueryString.Build(("id", id))), cancellationToken).ConfigureAwait(false)).data;

    public async Task<bool> GetIsChild(string id, CancellationToken cancellationToken = default) => (await GetFromLmbr<bool>(Api("multi_lmbr/is_child" + QueryString.Build(("id", id))), cancellationToken).ConfigureAwait(false)).data;

    public Task<LMBResponse<object>> SetAsPrimary(string id, string macAddress, ushort panId, ushort channel, CancellationToken cancellationToken = default) => PostToLmbr<object>(Api("multi_lmbr/primary"), FormEncoder.Form(("id", id), ("mac", macAddress), ("pan_id", panId), ("channel", channel)), cancellationToken);

    public Task<LMBResponse<object>> RemoveChildFromPrimary(string childId, CancellationToken cancellationToken = default) => DeleteFromLmbr<object>(Api($"multi_lmbr/children/{E(childId)}"), cancellationToken);

    public async Task<bool> RemoveAllChildren(CancellationToken cancellationToken = default) => Ok(await DeleteFromLmbr<object>(Api("multi_lmbr/children"), cancellationToken).ConfigureAwait(false));

    public async Task<string> SetToChild(string masterId, CancellationToken cancellationToken = default) => (await PostToLmbr<WebApiSetToChildResponse>(Api("multi_lmbr/set_to_child"), FormEncoder.Form(("master_id", masterId)), cancellationToken).ConfigureAwait(false)).data?.netkey;

    public Task<LMBResponse<WebApiSetToChildResponse>> UndoSetToChild(CancellationToken cancellationToken = default) => PostToLmbr<WebApiSetToChildResponse>(Api("multi_lmbr/undo_set_to_child"), null, cancellationToken);

    public Task<LMBResponse<object>> AddChild(string masterId, string childId, string childMacAddress, WebApiPan childPan, CancellationToken cancellationToken = default) => PostToLmbr<object>(Api("multi_lmbr/children"), Json(new { master_id = masterId, child_id = childId, child_mac = childMacAddress, pan = childPan }), cancellationToken);

    public async Task<bool> PanRepair(CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("pan_repair"), null, cancellationToken).ConfigureAwait(false));

    public async Task<bool> SoftRebootContiki(CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("contiki/reboot"), null, cancellationToken).ConfigureAwait(false));

    /// <summary>
    /// Without a secondary id, the lmbr_id field is given null.
    /// </summary>
    public Task<bool> RestartLMBR(CancellationToken cancellationToken = default) => RestartLMBR(null, cancellationToken);

    public async Task<bool> RestartLMBR(string secondaryLmbrId, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("restart"), FormEncoder.Form(("lmbr_id", secondaryLmbrId)), cancellationToken).ConfigureAwait(false));

    public Task<bool> RestartLMBRWebSocket(CancellationToken cancellationToken = default) => RestartLMBRWebSocket(null, cancellationToken);

    public async Task<bool> RestartLMBRWebSocket(string secondaryLmbrId, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("websocket/restart"), FormEncoder.Form(("lmbr_id", secondaryLmbrId)), cancellationToken).ConfigureAwait(false));

    /// <summary>
    /// A missing value makes DateTime.Parse throw ArgumentNullException, and an unreadable one
    /// throws FormatException.
    /// </summary>
    public async Task<DateTime> GetTime(CancellationToken cancellationToken = default) => DateTime.Parse((await GetFromLmbr<string>(Api("time"), cancellationToken).ConfigureAwait(false)).data, System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    /// Unlike GetTime, a missing or unreadable value gives null instead of throwing.
    /// </summary>
    public async Task<DateTimeOffset?> GetTimePHP(CancellationToken cancellationToken = default) =>
      DateTimeOffset.TryParse((await GetFromLmbr<string>(Api("time_php"), cancellationToken).ConfigureAwait(false)).data, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var time) ? time : null;

    public async Task<string> GetTimeZone(CancellationToken cancellationToken = default) => (await GetFromLmbr<string>(Api("timezone"), cancellationToken).ConfigureAwait(false)).data;

    /// <summary>
    /// The "s" format writes yyyy-MM-ddTHH:mm:ss with no offset, so the time zone travels as a
    /// separate field.
    /// </summary>
    public async Task<bool> SetTime(DateTime time, string timeZone, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("time"), FormEncoder.Form(("time", time.ToString("s")), ("timezone", timeZone)), cancellationToken).ConfigureAwait(false));

    public async Task<bool> SetTimeZone(string timeZone, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("timezone"), FormEncoder.Form(("timezone", timeZone)), cancellationToken).ConfigureAwait(false));

    public async Task<bool> SetLocationCoordinates(double latitude, double longitude, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("coordinates"), FormEncoder.Form(("lat", latitude), ("lon", longitude)), cancellationToken).ConfigureAwait(false));

    public async Task<WebApiCoordinates> GetLocationCoordinates(CancellationToken cancellationToken = default) => (await GetFromLmbr<WebApiCoordinates>(Api("coordinates"), cancellationToken).ConfigureAwait(false)).data;

    public async Task<bool> SetOTAWindow(LMBROTAWindow otaWindow, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("ota_window"), FormEncoder.Form(otaWindow), cancellationToken).ConfigureAwait(false));

    public async Task<LMBROTAWindow> GetOTAWindow(CancellationToken cancellationToken = default) => (await GetFromLmbr<LMBROTAWindow>(Api("ota_window"), cancellationToken).ConfigureAwait(false)).data;

    public async Task<bool> SendAutomatedDemandResponse(OpenADRModeEnum adrMode, byte timeout = 0, byte loadMap = 0, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("demand_response/automated"), FormEncoder.Form(("mode", adrMode), ("timeout", timeout), ("load_map", loadMap)), cancellationToken).ConfigureAwait(false));

    public async Task<bool> SendManualDemandResponse(byte level, LoadShedMode shedMode, byte loadMap = 0, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("demand_response/manual"), FormEncoder.Form(("level", level), ("mode", shedMode), ("load_map", loadMap)), cancellationToken).ConfigureAwait(false));

    public Task<LMBResponse<WebApiHarvestData>> SetHarvesting(bool on, CancellationToken cancellationToken = default) => PostToLmbr<WebApiHarvestData>(Api("harvesting"), FormEncoder.Form(("global_enable", on)), cancellationToken);

    /// <summary>
    /// Returns a new consumer with the default scheme and this consumer's certificate provider.
    /// This instance is left unchanged.
    /// </summary>
    public ILMBRApi RefreshApiWithDefaultAuthScheme(string id, string ipAddress) => new LmbrApiConsumer(ipAddress, certProvider) { LmbrId = id };

    /// <summary>
    /// Uploads the file as the request body; the reply body (the gateway's update log) is
    /// returned as it streams.
    /// </summary>
    public async Task<Stream> SendFirmwareUpdate(string filePath, IProgress<int> progress, CancellationToken cancellationToken)
    {
      // The whole file is read into memory before the request starts, and a missing file throws
      // before anything is sent.
      var content = new ByteArrayContent(File.ReadAllBytes(filePath));
      content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
      content.Headers.ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("attachment") { FileName = Path.GetFileName(filePath) };
      // Only a BCHttpClientHandler is given the progress. With any other handler the progress
      // argument is not used.
      var bcHandler = handler as BCHttpClientHandler;
      if (bcHandler != null)
        bcHandler.UploadProgress = progress;
      try
      {
        // The finally runs once the reply has been received, so the progress is not left attached
        // to the handler for later requests.
        return await GetStream(HttpMethod.Post, Api("firmware"), content, cancellationToken).ConfigureAwait(false);
      }
      finally
      {
        // The progress belongs to this upload only.
        if (bcHandler != null)
          bcHandler.UploadProgress = null;
      }
    }

    public Task<Stream> GetLMBRLogsArchive(CancellationToken cancellationToken = default) => GetStream(HttpMethod.Get, Api("logs/archive"), null, cancellationToken);

    #endregion

    #region Schedules and holidays

    /// <summary>
    /// The virtual members can be overridden in subclasses.
    /// </summary>
    public virtual Task<LMBResponse<IEnumerable<WebApiScheduledEvent>>> GetAllScheduledEvents(CancellationToken cancellationToken = default) => GetFromLmbr<IEnumerable<WebApiScheduledEvent>>(Api("schedule"), cancellationToken);

    public virtual Task<LMBResponse<WebApiScheduledEvent>> GetScheduledEvent(int id, CancellationToken cancellationToken = default) => GetFromLmbr<WebApiScheduledEvent>(Api($"schedule/{id}"), cancellationToken);

    public virtual Task<LMBResponse<WebApiScheduledEvent>> AddScheduledEvent(WebApiScheduledEvent ev, CancellationToken cancellationToken = default) => PostToLmbr<WebApiScheduledEvent>(Api("schedule"), FormEncoder.Form(ev), cancellationToken);

    /// <summary>
    /// The id is escaped into the path, and the whole event is also sent in the form.
    /// </summary>
    public virtual Task<LMBResponse<WebApiScheduledEvent>> EditScheduledEvent(WebApiScheduledEvent ev, CancellationToken cancellationToken = default) => PatchToLmbr<WebApiScheduledEvent>(Api($"schedule/{E(ev.id)}"), FormEncoder.Form(ev), cancellationToken);

    public virtual async Task<bool> RemoveScheduledEvent(WebApiScheduledEvent ev, CancellationToken cancellationToken = default) => Ok(await DeleteFromLmbr<object>(Api($"schedule/{E(ev.id)}"), cancellationToken).ConfigureAwait(false));

    public virtual async Task<IEnumerable<WebApiAstroScheduleOccurrence>> GetAllAstronomicalTimes(CancellationToken cancellationToken = default) => (await GetFromLmbr<IEnumerable<WebApiAstroScheduleOccurrence>>(Api("astro_times"), cancellationToken).ConfigureAwait(false)).data;

    public async Task<WebApiHoliday> SetDefaultHoliday(int id, bool enable, CancellationToken cancellationToken = default) => (await PatchToLmbr<WebApiHoliday>(Api($"holidays/default/{id}"), FormEncoder.Form(("enable", enable)), cancellationToken).ConfigureAwait(false)).data;

    public async Task<WebApiHoliday> EditHoliday(WebApiHoliday holiday, CancellationToken cancellationToken = default) => (await PatchToLmbr<WebApiHoliday>(Api($"holidays/custom/{holiday.id}"), FormEncoder.Form(holiday), cancellationToken).ConfigureAwait(false)).data;

    public async Task<WebApiHoliday> AddHoliday(WebApiHoliday holiday, CancellationToken cancellationToken = default) => (await PostToLmbr<WebApiHoliday>(Api("holidays/custom"), FormEncoder.Form(holiday), cancellationToken).ConfigureAwait(false)).data;

    public async Task<IEnumerable<WebApiHoliday>> GetAllHolidays(CancellationToken cancellationToken = default)
    {
      var holidays = (await GetFromLmbr<WebApiHolidaysResponse>(Api("holidays"), cancellationToken).ConfigureAwait(false)).data;
      // Custom holidays come first, then default ones. A missing list counts as empty.
      return (holidays?.custom_holidays ?? new List<WebApiHoliday>()).Concat(holidays?.default_holidays ?? new List<WebApiHoliday>()).ToList();
    }

    public async Task<IEnumerable<WebApiHoliday>> GetCustomHolidays(CancellationToken cancellationToken = default) => (await GetFromLmbr<IEnumerable<WebApiHoliday>>(Api("holidays/custom"), cancellationToken).ConfigureAwait(false)).data;

    public async Task<WebApiHoliday> GetCustomHoliday(int id, CancellationToken cancellationToken = default) => (await GetFromLmbr<WebApiHoliday>(Api($"holidays/custom/{id}"), cancellationToken).ConfigureAwait(false)).data;

    public async Task<IEnumerable<WebApiHoliday>> GetDefaultHolidays(CancellationToken cancellationToken = default) => (await GetFromLmbr<IEnumerable<WebApiHoliday>>(Api("holidays/default"), cancellationToken).ConfigureAwait(false)).data;

    public async Task<WebApiHoliday> GetDefaultHoliday(int id, CancellationToken cancellationToken = default) => (await GetFromLmbr<WebApiHoliday>(Api($"holidays/default/{id}"), cancellationToken).ConfigureAwait(false)).data;

    public async Task<bool> DeleteHoliday(int id, CancellationToken cancellationToken = default) => Ok(await DeleteFromLmbr<object>(Api($"holidays/custom/{id}"), cancellationToken).ConfigureAwait(false));

    #endregion

    #region Locations, scenes, function table

    public Task<LMBResponse<List<WebApiLocation>>> GetAllLocations(CancellationToken cancellationToken = default) => GetFromLmbr<List<WebApiLocation>>(Api("locations"), cancellationToken);

    public Task<LMBResponse<WebApiLocation>> CreateNewLocation(WebApiLocation location, CancellationToken cancellationToken = default) => PostToLmbr<WebApiLocation>(Api("locations"), FormEncoder.Form(location), cancellationToken);

    public Task<LMBResponse<WebApiLocation>> UpdateLocation(WebApiLocation location, CancellationToken cancellationToken = default) => PatchToLmbr<WebApiLocation>(Api($"locations/{E(location.id)}"), FormEncoder.Form(location), cancellationToken);

    public Task<LMBResponse<object>> DeleteLocation(WebApiLocation location, CancellationToken cancellationToken = default) => DeleteFromLmbr<object>(Api($"locations/{E(location.id)}"), cancellationToken);

    public async Task<Dictionary<string, string>> GetDeviceLocations(CancellationToken cancellationToken = default) => (await GetFromLmbr<Dictionary<string, string>>(Api("device_locations"), cancellationToken).ConfigureAwait(false)).data;

    public Task<LMBResponse<List<WebApiSceneCategory>>> GetAllSceneCategories(CancellationToken cancellationToken = default) => GetFromLmbr<List<WebApiSceneCategory>>(Api("scene_categories"), cancellationToken);

    public Task<LMBResponse<WebApiSceneCategory>> CreateNewSceneCategory(WebApiSceneCategory sceneCategory, CancellationToken cancellationToken = default) => PostToLmbr<WebApiSceneCategory>(Api("scene_categories"), FormEncoder.Form(sceneCategory), cancellationToken);

    public Task<LMBResponse<WebApiSceneCategory>> UpdateSceneCategory(WebApiSceneCategory sceneCategory, CancellationToken cancellationToken = default) => PatchToLmbr<WebApiSceneCategory>(Api($"scene_categories/{E(sceneCategory.id)}"), FormEncoder.Form(sceneCategory), cancellationToken);

    public Task<LMBResponse<object>> DeleteSceneCategory(WebApiSceneCategory sceneCategory, CancellationToken cancellationToken = default) => DeleteFromLmbr<object>(Api($"scene_categories/{E(sceneCategory.id)}"), cancellationToken);

    public Task<LMBResponse<IEnumerable<Scene>>> GetScenes(CancellationToken cancellationToken = default) => GetFromLmbr<IEnumerable<Scene>>(Api("scenes"), cancellationToken);

    public Task<LMBResponse<Scene>> PostScene(Scene scene, CancellationToken cancellationToken = default) => PostToLmbr<Scene>(Api("scenes"), FormEncoder.Form(scene), cancellationToken);

    public Task<LMBResponse<Scene>> PatchScene(Scene scene, CancellationToken cancellationToken = default) => PatchToLmbr<Scene>(Api($"scenes/{E(scene.id)}"), FormEncoder.Form(scene), cancellationToken);

    public Task<LMBResponse<object>> DeleteScene(Scene scene, CancellationToken cancellationToken = default) => DeleteFromLmbr<object>(Api($"scenes/{E(scene.id)}"), cancellationToken);

    public virtual Task<LMBResponse<IEnumerable<LMBRActionObject>>> GetFunctionTableRows(CancellationToken cancellationToken = default) => GetFromLmbr<IEnumerable<LMBRActionObject>>(Api("function_table"), cancellationToken);

    public virtual Task<LMBResponse<IEnumerable<LMBRActionObject>>> GetFunctionTableRows(string deviceID, CancellationToken cancellationToken = default) => GetFromLmbr<IEnumerable<LMBRActionObject>>(Api("function_table" + QueryString.Build(("id", deviceID))), cancellationToken);

    /// <summary>
    /// The single row is sent as a one-element JSON array, and the reply comes back as a list.
    /// </summary>
    public virtual Task<LMBResponse<List<LMBRActionObject>>> CreateFunctionTableRow(LMBRActionObject row, CancellationToken cancellationToken = default) => PostToLmbr<List<LMBRActionObject>>(Api("function_table"), Json(new[] { row }), cancellationToken);

    public virtual Task<LMBResponse<LMBRActionObject>> EditFunctionTableRow(LMBRActionObject row, CancellationToken cancellationToken = default) => PatchToLmbr<LMBRActionObject>(Api($"function_table/{E(row.id)}"), Json(row), cancellationToken);

    public virtual Task<LMBResponse<object>> DeleteFunctionTableRow(LMBRActionObject row, CancellationToken cancellationToken = default) => DeleteFromLmbr<object>(Api($"function_table/{E(row.id)}"), cancellationToken);

    /// <summary>
    /// Null rows are dropped before serialization. A null sequence makes Where throw
    /// ArgumentNullException.
    /// </summary>
    public virtual Task<LMBResponse<IEnumerable<LMBRActionObject>>> PostFunctionTableRows(IEnumerable<object> rows, CancellationToken cancellationToken = default) => PostFunctionTableRows(JsonConvert.SerializeObject(rows.Where(x => x != null)), cancellationToken);

    /// <summary>
    /// Posts rows given as JSON array text.
    /// </summary>
    public virtual Task<LMBResponse<IEnumerable<LMBRActionObject>>> PostFunctionTableRows(string content, CancellationToken cancellationToken = default) => PostToLmbr<IEnumerable<LMBRActionObject>>(Api("function_table"), new StringContent(content, Encoding.UTF8, "application/json"), cancellationToken);

    public async Task<List<string>> GetDeviceRetransmissionList(CancellationToken cancellationToken = default) => (await GetFromLmbr<List<string>>(Api("retransmission"), cancellationToken).ConfigureAwait(false)).data;

    public async Task<bool> AddDeviceToDeviceRetransmissionList(string deviceID, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("retransmission"), FormEncoder.Form(("device_id", deviceID)), cancellationToken).ConfigureAwait(false));

    public async Task<bool> RemoveDeviceFromDeviceRetransmissionList(string deviceID, CancellationToken cancellationToken = default) => Ok(await DeleteFromLmbr<object>(Api($"retransmission/{E(deviceID)}"), cancellationToken).ConfigureAwait(false));

    public async Task<bool> Retransmit(string ipV6Address, LinkIDReservations linkId, string base64Payload, CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("retransmit"), FormEncoder.Form(("ip", ipV6Address), ("link_id", linkId), ("payload", base64Payload)), cancellationToken).ConfigureAwait(false));

    #endregion

    #region Devices

    /// <summary>
    /// The id is escaped but the route is appended as is, so a route may carry further segments or
    /// a query string. For example, Device("fe80::1", "swinfo") gives
    /// /api/devices/fe80%3A%3A1/swinfo.
    /// </summary>
    private Uri Device(string deviceID, string route) => Api($"devices/{E(deviceID)}/{route}");

    /// <summary>
    /// Posts the pairs as a form to one device route. With no pairs, FormEncoder gets an empty
    /// array.
    /// </summary>
    private async Task<bool> DeviceCommand(string deviceID, string route, CancellationToken cancellationToken, params (string, object)[] form) =>
      Ok(await PostToLmbr<object>(Device(deviceID, route), FormEncoder.Form(form), cancellationToken).ConfigureAwait(false));

    public async Task<WirelessDeviceCollection> GetAllDevicesByNetwork(CancellationToken cancellationToken = default) => (await GetFromLmbr<WirelessDeviceCollection>(Api("devices/by_network"), cancellationToken).ConfigureAwait(false)).data;

    public async Task<WirelessDeviceCollection> GetAllDevicesByLMBR(string lmbrID, CancellationToken cancellationToken = default) => (await GetFromLmbr<WirelessDeviceCollection>(Api("devices/by_network" + QueryString.Build(("lmbr_id", lmbrID))), cancellationToken).ConfigureAwait(false)).data;

    public async Task<List<WebApiDevice>> GetAllDevices(CancellationToken cancellationToken = default) => (await GetFromLmbr<List<WebApiDevice>>(Api("devices"), cancellationToken).ConfigureAwait(false)).data;

    public async Task<string> GetDeviceLocation(string IPv6Address, CancellationToken cancellationToken = default) => (await GetFromLmbr<WebApiDeviceSettings>(Device(IPv6Address, "location"), cancellationToken).ConfigureAwait(false)).data?.location_id;

    public Task<bool> SetDeviceLocation(string IPv6Address, string locationId, CancellationToken cancellationToken = default) => DeviceCommand(IPv6Address, "location", cancellationToken, ("location_id", locationId));

    public async Task<List<PairTableRow>> GetPairedDevices(string reedDeviceID, CancellationToken cancellationToken = default) => (await GetFromLmbr<List<PairTableRow>>(Device(reedDeviceID, "pairs"), cancellationToken).ConfigureAwait(false)).data;

    public Task UnpairAllDevices(string reedDeviceID, CancellationToken cancellationToken = default) => DeleteFromLmbr<object>(Device(reedDeviceID, "pairs"), cancellationToken);

    public Task<bool> PairDevice(string reedDeviceID, string deviceID, string reedMasterHex, PTP_DEVICE_TYPE otherPartType, int loadIndex, CancellationToken cancellationToken = default) => DeviceCommand(reedDeviceID, "pairs", cancellationToken, ("device_id", deviceID), ("master", reedMasterHex), ("part_type", otherPartType), ("load", loadIndex));

    public Task UnpairDevice(string reedDeviceID, string deviceDecimalMac, CancellationToken cancellationToken = default) => DeleteFromLmbr<object>(Device(reedDeviceID, $"pairs/{E(deviceDecimalMac)}"), cancellationToken);

    public Task<LMBResponse<IdentifyResponse>> Identify(string deviceID, CancellationToken cancellationToken = default) => PostToLmbr<IdentifyResponse>(Device(deviceID, "identify"), null, cancellationToken);

    public Task<LMBResponse<DataDictionary>> GetHarvestedDeviceData(string deviceID, CancellationToken cancellationToken = default) => GetFromLmbr<DataDictionary>(Device(deviceID, "harvested_data"), cancellationToken);

    /// <summary>
    /// A single index reads one entry: index 5 sends start 5 and stop 5.
    /// </summary>
    public Task<LMBResponse<DataDictionary>> GetDeviceData(int index, string deviceID, CancellationToken cancellationToken = default) => GetDeviceData(deviceID, null, index, index, cancellationToken);

    public Task<LMBResponse<DataDictionary>> GetDeviceData(int start, int stop, string deviceID, CancellationToken cancellationToken = default) => GetDeviceData(deviceID, null, start, stop, cancellationToken);

    /// <summary>
    /// The argument order differs from the last overload, which all of these forward to.
    /// </summary>
    public Task<LMBResponse<DataDictionary>> GetDeviceData(int start, int stop, string deviceID, int forceLevel, CancellationToken cancellationToken = default) => GetDeviceData(deviceID, forceLevel, start, stop, cancellationToken);

    /// <summary>
    /// Start, stop and force level are all optional here; the shorter overloads fill them from
    /// their own argument order.
    /// </summary>
    public Task<LMBResponse<DataDictionary>> GetDeviceData(string deviceId, int? forceLevel = null, int? start = null, int? stop = null, CancellationToken cancellationToken = default) =>
      GetFromLmbr<DataDictionary>(Device(deviceId, "data" + QueryString.Build(("start", start), ("stop", stop), ("force_level", forceLevel))), cancellationToken);

    /// <summary>
    /// One entry is wrapped in a dictionary and posted as the same JSON body the overload below
    /// sends.
    /// </summary>
    public Task<LMBResponse<DataDictionary>> SetData(ParameterEntry paramData, string deviceID, CancellationToken cancellationToken = default) => SetData(new DataDictionary() { paramData }, deviceID, cancellationToken);

    public Task<LMBResponse<DataDictionary>> SetData(DataDictionary parameters, string deviceID, CancellationToken cancellationToken = default) => PostToLmbr<DataDictionary>(Device(deviceID, "data"), Json(parameters), cancellationToken);

    public async Task<IEnumerable<WebApiLeafDeviceInfo>> GetLeafDeviceStatus(string RoomMasterReedIPAddress, CancellationToken cancellationToken = default) => (await GetFromLmbr<List<WebApiLeafDeviceInfo>>(Device(RoomMasterReedIPAddress, "leaf_status"), cancellationToken).ConfigureAwait(false)).data;

    /// <summary>
    /// The entry of the leaf whose MAC matches the leaf's address, or null when none does.
    /// </summary>
    public Task<DataDictionary> GetLeafDeviceStatusAsDataDictionary(IEnumerable<WebApiLeafDeviceInfo> leafDeviceInfo, string LeafDeviceIPAddress) =>
      Task.FromResult(leafDeviceInfo?.FirstOrDefault(l => l.mac == LeafDeviceIPAddress.ConvertIPv6ToMAC())?.ToDataDictionary());

    /// <summary>
    /// The room master's whole leaf list is fetched and then filtered locally, so every call makes
    /// one request.
    /// </summary>
    public async Task<DataDictionary> GetLeafDeviceStatusAsDataDictionary(string RoomMasterReedIPAddress, string LeafDeviceIPAddress, CancellationToken cancellationToken = default) =>
      await GetLeafDeviceStatusAsDataDictionary(await GetLeafDeviceStatus(RoomMasterReedIPAddress, cancellationToken).ConfigureAwait(false), LeafDeviceIPAddress).ConfigureAwait(false);

    public Task<LMBResponse<string>> SendBacnetExportTable(string deviceId, IEnumerable<LmbrApiBacnetPoint> lmbrBacnetPoints, CancellationToken cancellationToken = default) => PostToLmbr<string>(Device(deviceId, "bacnet_export"), Json(lmbrBacnetPoints), cancellationToken);

    public async Task<IEnumerable<LmbrApiBacnetPoint>> GetBacnetExportTable(string deviceId, CancellationToken cancellationToken = default) => (await GetFromLmbr<List<LmbrApiBacnetPoint>>(Device(deviceId, "bacnet_export"), cancellationToken).ConfigureAwait(false)).data;

    public async Task<CoapResponse> SetPnlLock(int lockState, string deviceID, CancellationToken cancellationToken = default) => (await PostToLmbr<CoapResponse>(Device(deviceID, "pnl_lock"), FormEncoder.Form(("lock", lockState)), cancellationToken).ConfigureAwait(false)).data;

    /// <summary>
    /// DeviceVerificationProcess reads this reply and looks for an entry named "RSSI".
    /// </summary>
    public Task<LMBResponse<DataDictionary>> GetConnectionStrength(string deviceID, CancellationToken cancellationToken = default) => GetFromLmbr<DataDictionary>(Device(deviceID, "connection_strength"), cancellationToken);

    /// <summary>
    /// DeviceDiscoveryProcess turns this reply into per-device hop counts.
    /// </summary>
    public Task<LMBResponse<RoutesLog>> GetRoutesLog(CancellationToken cancellationToken = default) => GetFromLmbr<RoutesLog>(Api("routes"), cancellationToken);

    public Task<LMBResponse<WebApiSWInfo>> GetSWInfo(string deviceID, CancellationToken cancellationToken = default) => GetFromLmbr<WebApiSWInfo>(Device(deviceID, "swinfo"), cancellationToken);

    public Task<bool> KeepAwake(string deviceID, CancellationToken cancellationToken = default) => DeviceCommand(deviceID, "keep_awake", cancellationToken);

    public async Task<bool> KeepAwakeAll(CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("devices/keep_awake"), null, cancellationToken).ConfigureAwait(false));

    public async Task<bool> MulticastDeviceReboot(CancellationToken cancellationToken = default) => Ok(await PostToLmbr<object>(Api("devices/reboot"), null, cancellationToken).ConfigureAwait(false));

    public Task<bool> DeviceReboot(string deviceId, CancellationToken cancellationToken = default) => DeviceCommand(deviceId, "reboot", cancellationToken);

    public Task<bool> FactoryResetDevice(string deviceID, CancellationToken cancellationToken = default) => DeviceCommand(deviceID, "factory_reset", cancellationToken);

    public Task<bool> ClearDeviceParameters(string deviceID, CancellationToken cancellationToken = default) => DeviceCommand(deviceID, "clear_parameters", cancellationToken);

    public Task<LMBResponse<List<object>>> UpdateDeviceActionTable(string deviceID, CancellationToken cancellationToken = default) => PostToLmbr<List<object>>(Device(deviceID, "action_table"), null, cancellationToken);

    public Task<LMBResponse<List<DeviceSkill>>> GetDeviceSkills(string deviceID, CancellationToken cancellationToken = default) => GetFromLmbr<List<DeviceSkill>>(Device(deviceID, "skills"), cancellationToken);

    public Task<LMBResponse<IEnumerable<TableListObject>>> PopulateTableList(string deviceID, CancellationToken cancellationToken = default) => PostToLmbr<IEnumerable<TableListObject>>(Device(deviceID, "table_list"), null, cancellationToken);

    /// <summary>
    /// The type is int?, so a missing count stays null instead of becoming zero.
    /// </summary>
    public async Task<int?> GetTableListActionCount(string deviceID, CancellationToken cancellationToken = default) => (await GetFromLmbr<int?>(Device(deviceID, "table_list/count"), cancellationToken).ConfigureAwait(false)).data;

    public Task<LMBResponse<IEnumerable<TableListObject>>> CheckTableList(string deviceID, CancellationToken cancellationToken = default) => GetFromLmbr<IEnumerable<TableListObject>>(Device(deviceID, "table_list"), cancellationToken);

    public Task<LMBResponse<List<TableListObject>>> SearchTableList(string deviceID, string searchString, CancellationToken cancellationToken = default) => GetFromLmbr<List<TableListObject>>(Device(deviceID, "table_list" + QueryString.Build(("search", searchString))), cancellationToken);

    public Task<LMBResponse<object>> SimulateScene(string deviceID, string linkID, ulong value, CancellationToken cancellationToken = default) => PostToLmbr<object>(Device(deviceID, "simulate_scene"), FormEncoder.Form(("link_id", linkID), ("value", value)), cancellationToken);

    public Task<int?> InvokeFadeCmd(string deviceID, int loadIndex, int time, int level, CancellationToken cancellationToken = default) => Fade(deviceID, cancellationToken, ("load", loadIndex), ("time", time), ("level", level));

    /// <summary>
    /// The same fade as the overload above, with an added priority field.
    /// </summary>
    public Task<int?> InvokeFadeCmd(string deviceID, int loadIndex, int time, int level, byte priority, CancellationToken cancellationToken = default) => Fade(deviceID, cancellationToken, ("load", loadIndex), ("time", time), ("level", level), ("priority", priority));

    private async Task<int?> Fade(string deviceID, CancellationToken cancellationToken, params (string, object)[] form) => (await PostToLmbr<int?>(Device(deviceID, "fade"), FormEncoder.Form(form), cancellationToken).ConfigureAwait(false)).data;

    public Task<LMBResponse<WebApiDeviceHarvestData>> SetDeviceHarvesting(bool on, string address, CancellationToken cancellationToken = default) => PostToLmbr<WebApiDeviceHarvestData>(Device(address, "harvesting"), FormEncoder.Form(("device_enable", on)), cancellationToken);

    public async Task<bool> IsLMDLDLHEnabled(string deviceID, CancellationToken cancellationToken = default) => (await GetFromLmbr<bool>(Device(deviceID, "lmdl/dlh"), cancellationToken).ConfigureAwait(false)).data;

    public Task<bool> InitLMDLCalibration(string deviceID, byte zone, string sensorMac, CancellationToken cancellationToken = default) => DeviceCommand(deviceID, "lmdl/calibration", cancellationToken, ("zone", zone), ("sensor_mac", sensorMac));

    public Task<bool> SetLoadLevelLMDL(string deviceID, byte zone, LMDLLightLevel state, CancellationToken cancellationToken = default) => DeviceCommand(deviceID, "lmdl/load_level", cancellationToken, ("zone", zone), ("level", state));

    public Task<bool> SetLMDLCalibrationReading(string deviceID, LMDLLightLevel level, byte zone, double value, CancellationToken cancellationToken = default) => DeviceCommand(deviceID, "lmdl/calibration_reading", cancellationToken, ("level", level), ("zone", zone), ("value", value));

    /// <summary>
    /// The zone goes in the path and the sensor MAC goes in the query.
    /// </summary>
    public async Task<bool> RemoveLMDLDaylightingZone(string deviceId, byte zone, string sensorMac, CancellationToken cancellationToken = default) => Ok(await DeleteFromLmbr<object>(Device(deviceId, $"lmdl/zones/{zone}" + QueryString.Build(("sensor_mac", sensorMac))), cancellationToken).ConfigureAwait(false));

    public Task<bool> SetLmdlTestMode(string deviceID, bool isEnabled, CancellationToken cancellationToken = default) => DeviceCommand(deviceID, "lmdl/test_mode", cancellationToken, ("enabled", isEnabled));

    public Task<LMBResponse<bool>> SetDLHOverrideMode(string deviceID, DaylightingOverrideModeEnum overrideMode, CancellationToken cancellationToken = default) => PostToLmbr<bool>(Device(deviceID, "dlh/override_mode"), FormEncoder.Form(("mode", overrideMode)), cancellationToken);

    public Task<LMBResponse<bool>> SetDLHOverrideDuration(string deviceID, DaylightingDurationEnum daylightingDuration, CancellationToken cancellationToken = default) => PostToLmbr<bool>(Device(deviceID, "dlh/override_duration"), FormEncoder.Form(("duration", daylightingDuration)), cancellationToken);

    public Task<LMBResponse<bool>> SetDLHTarget(string deviceID, double target, CancellationToken cancellationToken = default) => PostToLmbr<bool>(Device(deviceID, "dlh/target"), FormEncoder.Form(("target", target)), cancellationToken);

    public Task<bool> SendGroupParameters(string reedDeviceID, string deviceID, string reedMasterHex, PTP_DEVICE_TYPE otherPartType, uint groupFlags, CancellationToken cancellationToken = default) => DeviceCommand(reedDeviceID, "group", cancellationToken, ("device_id", deviceID), ("master", reedMasterHex), ("part_type", otherPartType), ("flags", groupFlags));

    public Task<bool> SharePtpBindings(string masterReedIpAddress, CancellationToken cancellationToken = default) => DeviceCommand(masterReedIpAddress, "share_ptp_bindings", cancellationToken);

    public Task<LMBResponse<DataDictionary>> GetGroupTagParametersFromDevice(string deviceIpAddress, CancellationToken cancellationToken = default) => GetFromLmbr<DataDictionary>(Device(deviceIpAddress, "group_tags"), cancellationToken);

    public Task<bool> SetOperatingMode(OperatingModeEnum operatingMode, string deviceID, CancellationToken cancellationToken = default) => DeviceCommand(deviceID, "operating_mode", cancellationToken, ("mode", operatingMode));

    /// <summary>
    /// By default MACs are overridden, flags are zero and master is an empty string.
    /// </summary>
    public async Task<CoapResponse> EnableMotionTestMode(string ipv6Address, bool isEnabled, bool isOverrideMacs = true, uint groupFlags = 0, string reedMasterHex = "", CancellationToken cancellationToken = default) =>
      (await PostToLmbr<CoapResponse>(Device(ipv6Address, "motion_test"), FormEncoder.Form(("enabled", isEnabled), ("override_macs", isOverrideMacs), ("flags", groupFlags), ("master", reedMasterHex)), cancellationToken).ConfigureAwait(false)).data;

    public Task<bool> SetLmfsDLHCalibrationMode(string deviceID, LmfsCalibrationMode mode, int zone, CancellationToken cancellationToken = default) => DeviceCommand(deviceID, "lmfs/calibration_mode", cancellationToken, ("mode", mode), ("zone", zone));

    public Task<bool> SetLmfsDLHZoneAndLeader(string deviceID, WirelessDaylightingMode dlhMode, int zone, CancellationToken cancellationToken = default) => DeviceCommand(deviceID, "lmfs/zone", cancellationToken, ("mode", dlhMode), ("zone", zone));

    public Task<bool> SetLmfsDLHCalibrationReading(string deviceID, double readingLevel, int zone, LMDLLightLevel lightLevel, CancellationToken cancellationToken = default) => DeviceCommand(deviceID, "lmfs/calibration_reading", cancellationToken, ("value", readingLevel), ("zone", zone), ("level", lightLevel));

    public async Task<bool> RemoveLmfsDaylightingZone(string deviceId, int zone, CancellationToken cancellationToken = default) => Ok(await DeleteFromLmbr<object>(Device(deviceId, $"lmfs/zones/{zone}"), cancellationToken).ConfigureAwait(false));

    public Task<bool> SetLmfsTestMode(string deviceID, bool isEnabled, int zone, CancellationToken cancellationToken = default) => DeviceCommand(deviceID, "lmfs/test_mode", cancellationToken, ("enabled", isEnabled), ("zone", zone));

    #endregion
  }
}
