using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net;
using System.Net.Http;
using System.Threading;
using GARRIVAN.DeviceTypes.Enums;

namespace GARRIVAN.LMBRAPI
{
  /// <summary>
  /// Used to interact with a The GARRIVAN website.
  /// </summary>
  public class CloudV2SyncConsumer : LmbrApiConsumer, ICloudV2SyncConsumer
  {
    /// <summary>
    /// Every request path is built from this prefix, the site segment and the route passed to
    /// GetUri.
    /// </summary>
    public const string V2_PATH = "/FENRATRA-Horizon/v2";
    public const string SITES_PATH = "/sites/";

    /// <summary>
    /// Used to construct the Uri for a web request.
    /// </summary>
    internal override Uri GetUri(string uri) => new Uri($@"https://{TargetAddress}{V2_PATH}{SITES_PATH}{Site}{uri}");

    private static string FormValue(object value) => WebUtility.UrlEncode(value?.ToString());

    /// <summary>
    /// Gets/sets the url for the website.
    /// </summary>
    public static string HorizonUrl { get; set; }
    /// <summary>
    /// This must be set before any request, because GetUri inserts it as the path segment that
    /// picks the site.
    /// </summary>
    public string Site { get; set; }
    /// <summary>
    /// Creates a new instance of a CloudV2SyncConsumer object.
    /// </summary>
    public CloudV2SyncConsumer() : base() => TargetAddress = HorizonUrl;

    /// <summary>
    /// Creates a new instance of a CloudV2SyncConsumer object for the specified site.
    /// </summary>
    /// <param name="siteId">The id of the site on the website.</param>
    public CloudV2SyncConsumer(string siteId) : base()
    {
      TargetAddress = HorizonUrl;
      Site = siteId;
    }

    /// <summary>
    /// The service replies with a collection, and only its first element is returned. If the
    /// request or the unpacking throws, the meta and errors already received are kept and data is
    /// null.
    /// </summary>
    public override async Task<LMBResponse<WebApiScheduledEvent>> AddScheduledEvent(WebApiScheduledEvent ev, CancellationToken cancellationToken = default)
    {
      LMBResponse<IEnumerable<WebApiScheduledEvent>> response = null;
      try
      {
        // name, event_name and custom_cron_string are URL-encoded; the other values go into the
        // form body as they are, so the form text depends on each value's ToString output.
        var content = $@"id={ev.id}&" +
                      $@"name={FormValue(ev.name)}&" +
                      $@"linkID={ev.linkID.ToString()}&" +
                      $@"event_name={FormValue(ev.event_name)}&" +
                      $@"time={ev.time}&" +
                      $@"offset={ev.offset}&" +
                      $@"days={ev.days}&" +
                      $@"custom_cron={ev.custom_cron}&" +
                      $@"custom_cron_string={FormValue(ev.custom_cron_string)}&" +
                      $@"enable={ev.enable}&" +
                      $@"location_id={ev.location_id}";
        response = await PostToLmbr<IEnumerable<WebApiScheduledEvent>>(GetUri($"/schedule"),
              new StringContent(content, Encoding.UTF8, "application/x-www-form-urlencoded"),
              cancellationToken).ConfigureAwait(false);
        // If the response has no data, FirstOrDefault gives null instead of throwing.
        return new LMBResponse<WebApiScheduledEvent>()
        {
          meta = response.meta,
          errors = response.errors,
          data = response.data.FirstOrDefault()
        };
      }
      catch (Exception)
      {
        // The response is still null if the post itself threw, so only meta and errors already
        // received can be reported.
        return new LMBResponse<WebApiScheduledEvent>()
        {
          meta = response?.meta,
          errors = response?.errors,
          data = null
        };
      }
    }

    /// <summary>
    /// Editing uses the same POST as adding, so the id in the event decides which record is
    /// affected. The cancellation token is not passed on.
    /// </summary>
    public async override Task<LMBResponse<WebApiScheduledEvent>> EditScheduledEvent(WebApiScheduledEvent ev, CancellationToken cancellationToken = default)
    {
      return await AddScheduledEvent(ev);
    }

    /// <summary>
    /// Any failure gives an empty list, so callers cannot tell an error apart from a site that has
    /// no networks.
    /// </summary>
    public async Task<IEnumerable<CloudV2Network>> GetAllNetworks(CancellationToken cancellationToken = default)
    {
      try
      {
        var response = await GetFromLmbr<IEnumerable<CloudV2Network>>(GetUri($"/networks"), cancellationToken).ConfigureAwait(false);
        return response.data;
      }
      catch (Exception)
      {
        return new List<CloudV2Network>();
      }
    }

    /// <summary>
    /// Sends the network to the website to create a new network.
    /// </summary>
    /// <param name="network"></param>
    /// <returns></returns>
    public async Task<LMBResponse<CloudV2Network>> CreateNetwork(CloudV2Network network, CancellationToken cancellationToken = default)
    {
      // The id is sent here, while the update below puts it only in the path.
      return await PostToLmbr<CloudV2Network>(GetUri($"/networks"),
        new StringContent($"id={network.id}&" +
                          $"name={FormValue(network.name)}&" +
                          $"description={FormValue(network.description)}&" +
                          $"type={network.type}&" +
                          $"pan_id={network.pan_id}&" +
                          $"channel={network.channel}",
              Encoding.UTF8, "application/x-www-form-urlencoded"),
              cancellationToken);
    }

    /// <summary>
    /// Sends the network to the website to update an existing network.
    /// </summary>
    /// <param name="network"></param>
    /// <returns></returns>
    public async Task<LMBResponse<CloudV2Network>> UpdateCloudV2Network(CloudV2Network network, CancellationToken cancellationToken = default)
    {
      // PATCH sends every field, so a null field is sent as an empty value rather than being left
      // out.
      return await PatchToLmbr<CloudV2Network>(GetUri($"/networks/{network.id}"),
              new StringContent($"name={FormValue(network.name)}&" +
                                $"description={FormValue(network.description)}&" +
                                $"type={network.type}&" +
                                $"pan_id={network.pan_id}&" +
                                $"channel={network.channel}",
              Encoding.UTF8, "application/x-www-form-urlencoded"),
              cancellationToken);

    }

    /// <summary>
    /// Removes a network from the website.
    /// </summary>
    /// <returns></returns>
    public async Task<LMBResponse<object>> DeleteCloudV2Network(CloudV2Network network, CancellationToken cancellationToken = default)
    {
      return await DeleteFromLmbr<object>(GetUri($"/networks/{network.id}"), cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Any failure gives an empty list, the same as GetAllNetworks.
    /// </summary>
    public async Task<IEnumerable<CloudV2Device>> GetAllCloudV2Devices(CancellationToken cancellationToken = default)
    {
      try
      {
        var response = await GetFromLmbr<IEnumerable<CloudV2Device>>(GetUri($"/devices"), cancellationToken).ConfigureAwait(false);
        return response.data;
      }
      catch (Exception)
      {
        return new List<CloudV2Device>();
      }
    }

    public async Task<LMBResponse<CloudV2Device>> CreateCloudV2Device(CloudV2Device device, CancellationToken cancellationToken = default)
    {
      return await PostToLmbr<CloudV2Device>(GetUri($"/devices"),
        new StringContent($"id={device.id}&" +
                          $"ip_address={device.ip_address}&" +
                          $"type={device.type}&" +
                          $"version={device.version}&" +
                          $"name={FormValue(device.name)}&" +
                          $"notes={FormValue(device.notes)}&" +
                          $"role={device.role}&" +
                          $"network_id={device.network_id}&" +
                          $"location_id={device.location_id}",
              Encoding.UTF8, "application/x-www-form-urlencoded"),
              cancellationToken);
    }

    public async Task<LMBResponse<CloudV2Device>> UpdateCloudV2Device(CloudV2Device device, CancellationToken cancellationToken = default)
    {
      // Unlike the network update, the id is sent both in the path and in the body.
      return await PatchToLmbr<CloudV2Device>(GetUri($"/devices/{device.id}"),
              new StringContent($"id={device.id}&" +
                                $"ip_address={device.ip_address}&" +
                                $"type={device.type}&" +
                                $"version={device.version}&" +
                                $"name={FormValue(device.name)}&" +
                                $"notes={FormValue(device.notes)}&" +
                                $"role={device.role}&" +
                                $"network_id={device.network_id}&" +
                                $"location_id={device.location_id}",
              Encoding.UTF8, "application/x-www-form-urlencoded"),
              cancellationToken);
    }

    public async Task<LMBResponse<object>> DeleteCloudV2Device(CloudV2Device device, CancellationToken cancellationToken = default)
    {
      return await DeleteFromLmbr<object>(GetUri($"/devices/{device.id}"), cancellationToken);
    }

    /// <summary>
    /// Posts a collection of function table rows to the lmbr.
    /// </summary>
    /// <param name="rows"></param>
    public override async Task<LMBResponse<IEnumerable<LMBRActionObject>>> PostFunctionTableRows(IEnumerable<object> rows, CancellationToken cancellationToken = default)
    {
      // Null rows are dropped before serializing, so the service gets a JSON array of only
      // non-null rows under the form key "data".
      return await PostToLmbr<IEnumerable<LMBRActionObject>>(GetUri($"/site_table_edit"),
              new StringContent("data=" + WebUtility.UrlEncode(JsonConvert.SerializeObject(rows.Where(x => x != null))),
              Encoding.UTF8, "application/x-www-form-urlencoded"), cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Posts a collection of function table rows to the LMBR.
    /// </summary>
    /// <param name="content"></param>
    public override async Task<LMBResponse<IEnumerable<LMBRActionObject>>> PostFunctionTableRows(string content, CancellationToken cancellationToken = default)
    {
      // The caller must pass text that is already a JSON array; it is URL-encoded after "data=".
      return await PostToLmbr<IEnumerable<LMBRActionObject>>(GetUri($"/site_table_edit"),
              new StringContent("data=" + WebUtility.UrlEncode(content),
              Encoding.UTF8, "application/x-www-form-urlencoded"), cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Inserts a function table row to the LMBR.
    /// </summary>
    /// <param name="row"></param>
    public override async Task<LMBResponse<List<LMBRActionObject>>> CreateFunctionTableRow(LMBRActionObject row, CancellationToken cancellationToken = default)
    {
      // The single row is wrapped in a one-element JSON array, because the endpoint takes the same
      // array form as a bulk post.
      return await PostToLmbr<List<LMBRActionObject>>(GetUri($"/site_table_edit"),
              new StringContent("data=" + WebUtility.UrlEncode("[" + JsonConvert.SerializeObject(row) + "]"),
              Encoding.UTF8, "application/x-www-form-urlencoded"), cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Updates a function table row on the LMBR.
    /// </summary>
    /// <param name="row"></param>
    public override async Task<LMBResponse<LMBRActionObject>> EditFunctionTableRow(LMBRActionObject row, CancellationToken cancellationToken = default)
    {
      // First() throws if the service returns no rows, so callers must expect an exception here.
      var response = await PostToLmbr<List<LMBRActionObject>>(GetUri($"/site_table_edit"),
              new StringContent("data=" + WebUtility.UrlEncode("[" + JsonConvert.SerializeObject(row) + "]"),
              Encoding.UTF8, "application/x-www-form-urlencoded"), cancellationToken).ConfigureAwait(false);
      return new LMBResponse<LMBRActionObject>()
      {
        data = response.data.First(),
        errors = response.errors,
        meta = response.meta
      };
    }

    /// <summary>
    /// Gets all function table rows for the specified deviceID.
    /// </summary>
    public override async Task<LMBResponse<IEnumerable<LMBRActionObject>>> GetFunctionTableRows(string deviceID, CancellationToken cancellationToken = default) => await GetFromLmbr<IEnumerable<LMBRActionObject>>(GetUri($"/site_table_edit?id={StingExtensions.ConvertIPv6ToCloudMAC(deviceID)}"), cancellationToken).ConfigureAwait(false);
  }
}
