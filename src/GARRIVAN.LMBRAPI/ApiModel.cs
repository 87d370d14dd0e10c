/*
 * Describes the shapes of the web API's responses and requests as plain classes whose lowercase
 * property names match the payload keys. A few types also carry behaviour.
 * WirelessDeviceCollection groups devices under a key and merges later reports into what is
 * already known. CoapResponse reads the result and timeout state from its "coap" entry.
 * WebApiLeafDeviceInfo converts itself into a DataDictionary, and LMBROTAWindow tells whether its
 * window is the default full day.
 */
using System.Web;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;
using GARRIVAN.Irb;

using GARRIVAN.Security;

using Newtonsoft.Json;
using GARRIVAN.Encoder;

namespace GARRIVAN.LMBRAPI;


public class WebApiHarvestData
{
    public int global_enable { get; set; }
}

public class WebApiDeviceHarvestData
{
    public int device_enable { get; set; }
}

public class WebApiIdResponse
{
    public string? siteID { get; set; }
}

public class WebApiVersionResponse
{
    public WebApiVersion? version { get; set; }
}


/// <summary>
/// The dictionary keys come straight from the response, so each entry's identity lives in the key
/// and not in WebApiScanForAmbrs itself.
/// </summary>
public class WebApiAmbrsResponse
{
    public Dictionary<string, WebApiScanForAmbrs>? ambrScanData { get; set; }
}

public class WebApiScanForAmbrs
{
    public string? host { get; set; }
    public string? mac { get; set; }
    public string? vpn_id {  get; set; }
}

public class WebApiVersion
{
    public string? ambr_version { get; set; }
    public string? vpn_id { get; set; }
    public WebApiVersionContiki? contiki { get; set; }
}

public class WebApiIpValuesResponse
{
    public WebApiIpValues? ipValues { get; set; }
}

public class WebApiIpValues
{
    public string? type { get; set; }
    public string? address { get; set; }
    public string? netmask { get; set; }
    public string? gateway { get; set; }
    public string? nameserver { get; set; }
}

public class WebApiVersionContiki
{
    public string? dflt_channel { get; set; }
    public string? dflt_power { get; set; }
    public string? network_key { get; set; }
    public string? verbosity { get; set; }
    public string? panID { get; set; }
}

public class WebApiScanResult
{
    public string? host { get; set; }
    public string? mac { get; set; }
}

public class WebApiDevicesResponse
{
    public Dictionary<string, WebApiScanDevice>? devices { get; set; }
}

public class WebApiScanDevice
{
    public WebApiSWInfo? swinfo { get; set; }
}

public class WebApiSWInfo
{
    public string Name { get; set; }
    public string Version { get; set; }
    public string CompileTime { get; set; }
    public string HW { get; set; }
}


public class WebApiKeepAwake
{
    public string keep_awake { get; set; }
}

public class WebApiKeepAwakeMulticast
{
    public string multicast { get; set; }
}

public class WebApiGetDataResponse
{
    public string? ipv6 {  get; set; }
    public string? hostname { get; set; }
}

public class WebApiEventHistoryResponse
{
    public long time { get; set; }

    public string @event { get; set; }

    /// <summary>
    /// A nested type that is named as WebApiEventHistoryResponse.EventHistoryObject; the outer
    /// class holds no property of this type.
    /// </summary>
    public class EventHistoryObject
    {
        public long link_id { get; set; }
        public string source { get; set; }
    }
}

public class LmbrApiBacnetPoint
{
    public string Name { get; set; }
    public string Units { get; set; }
    public int? ObjectType { get; set; } 
    public int? ObjectInstance { get; set; }
    public int? AccessType { get; set; }
}


public class LmbrApiFirmwareFiles
{
    public Dictionary<string, Dictionary<string,string>> files { get; set; }
}
public class WebApiScanResponse
{
    public Dictionary<string, WebApiScanResult>? scan { get; set; }
}

/// <summary>
/// Used for serialization of set_to_child API response for JSON
/// </summary>
public class WebApiSetToChildResponse
{
    public string? netkey { get; set; }
}


/// <summary>
/// Maps a key (the code names its loop variable gateway) to the devices reported under it. Merge
/// keeps each device id in only one key's list.
/// </summary>
public class WirelessDeviceCollection : Dictionary<string, List<WebApiDevice>>
{
    /// <summary>
    /// Recomputed on every read by adding up every list's length, so an empty list under a key adds
    /// zero.
    /// </summary>
    public int DeviceCount 
    {
        get 
        { 
            var count = 0;
            foreach (KeyValuePair<string, List<WebApiDevice>> gateway in this)
            {
                count += gateway.Value.Count;
            }

            return count;
        } 
    }

    /// <summary>
    /// Merges the passed in device collection with the current one.
    /// Adds any devices not previously seen and merges any new device info (e.g. if no previous 
    /// data was reported about the device but now we have more detail about the device). 
    /// Removes duplicate info based on device's id.
    /// </summary>
    /// <param name="devices"></param>
    public void Merge(WirelessDeviceCollection devices) 
    {
        // Each incoming key is created first, even if all of its devices later turn out to be
        // duplicates. That can leave a key with an empty list.
        foreach (KeyValuePair<string, List<WebApiDevice>> curr in devices) 
        {
            if (!this.Keys.Contains(curr.Key)) 
            {
                this.Add(curr.Key, new List<WebApiDevice>());
            }

            var lmbrList = this[curr.Key];

            foreach (WebApiDevice device in curr.Value) 
            {
                // Matching is by id within the same key only. Ids under other keys are checked in
                // the else branch.
                var matches = lmbrList.Where(d => d.id == device.id);

                // Only part_type, sw_version and sw_build are copied, and only while the stored
                // entry is still a placeholder. A stored device with a known part_type is never
                // overwritten, and its other fields are never touched.
                if (matches.Any()) 
                {
                    var current = matches.First();

                    // Empty placeholder devices get merged with data from new device struct
                    if (current.part_type == null || current.part_type.Contains("Unknown")) 
                    {
                        current.part_type = device.part_type;
                        current.sw_version = device.sw_version;
                        current.sw_build = device.sw_build;
                    }
                }
                else
                {
                    // Looks for the same id under every other key. Example: if this holds
                    // {"g1":[A]} and the incoming data is {"g2":[A]}, then A is found under g1 and
                    // is not added to g2, so g2 stays an empty list.
                    var dupes = this.
                       Where(lmbr => lmbr.Key != curr.Key).
                       SelectMany(lmbr => lmbr.Value, (lmbr, d) => new { lmbr, d }).
                       Where(a => a.d.id == device.id).
                       Select(a => a.d);
                    if (!dupes.Any())
                    {
                        // Stores the incoming instance itself, not a copy, so later changes to it
                        // made by Merge show up in both places.
                        this[curr.Key].Add(device);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Wraps one device in a temporary collection so that it goes through the same
    /// placeholder-merge and duplicate rules as a full Merge.
    /// </summary>
    public void AddSingleDevice(WebApiDevice device, string deviceKey)
    {
        var newDevices = new WirelessDeviceCollection();
        newDevices[deviceKey] = new List<WebApiDevice>() { device };
        Merge(newDevices);
    }
}

public class WebApiAstroScheduleOccurrence
{
    public string id { get; set; }

    public string time { get; set; }
}

public class CoapResponse : Dictionary<string, string>
{
    /// <summary>
    /// A missing "coap" entry counts as a timeout. Otherwise only this exact message, trailing
    /// newline included, returns true; any other text, error messages included, returns false.
    /// </summary>
    public bool TimedOut 
    { 
        get 
        { 
            if (!ContainsKey("coap")) return true;

            if (this["coap"] == "ERROR: No response coap timed out.\n") return true;

            return false;
        } 
    }

    /// <summary>
    /// Returns an empty string when the entry is missing, so callers cannot tell a missing entry
    /// apart from an empty one.
    /// </summary>
    public string Result 
    { 
        get 
        { 
            if (!ContainsKey("coap")) return string.Empty;

            return this["coap"];
        } 
    }
}

public class PairTableRow
{
    public string model {  get; set; }
    public int flags { get; set; }
    public string mac { get; set; }
    public int load {  get; set; }
    public string pg { get; set; }
}

public class LMBRNetworkDevice
{
    /// <summary>
    /// Starts from IPAddress.None and empty strings, so the fields are not null unless someone
    /// assigns null to them.
    /// </summary>
    public System.Net.IPAddress IPAddress = System.Net.IPAddress.None;
    public string Id = string.Empty;
    public string Model = string.Empty;
}

public class WebApiDeviceSettings
{
    public string? ip { get; set; }
    public string? location_id { get; set; }
}

public class BacnetServerSwitchResponse
{
    /// <summary>
    /// A public field rather than a property; Newtonsoft.Json maps public fields as well.
    /// </summary>
    public string? bacnet_server_switch;
}

public class ContikiServerSwitchResponse
{
    public string? contiki_server_switch;
}

public class WebApiLeafDeviceInfo
{
    public string mac { get; set; }
    public string id { get; set; }
    public string flags { get; set; }
    public string batt { get; set; }
    public string fw { get; set; }
    public string ut { get; set; }
    public string rt { get; set; }
    public string lt { get; set; }
    public string rssi { get; set; }

    /// <summary>
    /// Exposes only RSSI and battery. The values are passed on as the raw strings with no parsing,
    /// so a null rssi or batt ends up as a null Value.
    /// </summary>
    public DataDictionary ToDataDictionary()
    {
        return new DataDictionary()
        {
            new ParameterEntry() { Index = "0", Name = "RSSI", Value = this.rssi, Unit = "dBm" },
            new ParameterEntry() { Index = "10", Name = "Battery", Value = this.batt, Unit = "V" },
        };
    }
}

public class LMBRLogFile
{
    public string File {  get; set; }
    public int Lines { get; set; }
    public int Bytes { get; set; }
    public long Date { get; set;}
}

public class LMBRStatus
{
    public string Summary { get; set; }
    public List<LMBRTestInfo> Test { get; set;}
}

public class LMBRTestInfo
{
    public byte Step {  get; set; }
    public string Ts { get; set; }
    public string Name { get; set; }
    public string Status { get; set; }
    public string? Detail { get; set; }
}


public class LMBROTAWindow
{
    public int begin_hour { get; set; }
    public int begin_min { get; set; }
    public int end_hour { get; set; }
    public int end_min { get; set; }

    /// <summary>
    /// True only for exactly 00:00 to 23:59. For example, 0,0,23,58 returns false.
    /// </summary>
    public bool IsDefault() { 
        return begin_hour == 0 && begin_min == 0 && end_hour == 23 && end_min == 59;
    }
}
