// Plain stand-in of the wireless gateway's web API: the routes LmbrApiConsumer calls, answered
// from the state kept here in memory (devices loaded from a small JSON file, their data
// dictionaries, routes, pairs and tables; schedule events, holidays, locations, scenes, function
// table rows and the gateway's settings). Replies use the gateway's envelope {meta, errors, data}.
using Newtonsoft.Json.Linq;

namespace StandInServers;

public class GatewayState
{
    private readonly JObject gateway;
    private readonly List<JObject> devices;
    private readonly Dictionary<string, JToken> settings = new();
    private readonly Dictionary<string, List<JObject>> collections = new();
    private readonly HashSet<string> tokens = new();
    private readonly Dictionary<string, JObject> pans = new();
    private readonly List<string> retransmission = new();
    private readonly JArray history = new();
    private TimeSpan clockOffset = TimeSpan.Zero;
    private int nextId = 100;

    public event Action<string, JToken> EventRaised;

    private static readonly string[] standardHolidays = { "New Year's Day", "Martin Luther King Jr. Day", "Presidents' Day", "Memorial Day", "Independence Day", "Labor Day", "Columbus Day", "Veterans Day", "Thanksgiving Day", "Thanksgiving Friday", "Christmas Day" };
    private static readonly int[] standardMonths = { 1, 1, 2, 5, 7, 9, 10, 11, 11, 11, 12 };

    private GatewayState(JObject gateway)
    {
        this.gateway = gateway;
        devices = (gateway["devices"] as JArray ?? new JArray()).Cast<JObject>().ToList();
        foreach (var name in new[] { "schedule", "holidays/custom", "locations", "scenes", "scene_categories", "function_table" })
            collections[name] = new List<JObject>();
        collections["holidays/default"] = standardHolidays.Select((n, i) => new JObject { ["id"] = i + 1, ["name"] = n, ["month"] = standardMonths[i], ["enable"] = "1", ["ordinal"] = "0" }).ToList();
        settings["multi_lmbr"] = new JObject { ["primary_id"] = gateway["id"], ["children"] = new JArray() };
        EventRaised += (type, data) => history.Add(new JObject { ["time"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), ["event"] = type, ["data"] = data });
    }

    private JObject Multi => (JObject)settings["multi_lmbr"];

    public static GatewayState Load(string json) => new GatewayState(JObject.Parse(json));

    public bool IsToken(string token)
    {
        lock (this)
            return token != null && tokens.Contains(token);
    }

    private static (int, JObject) Ok(JToken data) => (200, new JObject { ["meta"] = new JObject { ["status"] = "OK" }, ["errors"] = new JArray(), ["data"] = data ?? JValue.CreateNull() });

    private static (int, JObject) Error(int status, string message) => (status, new JObject { ["meta"] = new JObject { ["status"] = "ERROR" }, ["errors"] = new JArray(message), ["data"] = JValue.CreateNull() });

    public (int, JObject) TryHandle(GatewayServer.Request r)
    {
        try { return Handle(r); }
        catch (Exception e) { return Error(400, $"{r.Method} {r.Path}: {e.Message}"); }
    }

    private (int, JObject) Handle(GatewayServer.Request r)
    {
        lock (this)
        {
            if (!r.Path.StartsWith("/api/"))
                return Error(404, $"No route {r.Path}.");
            var route = r.Path.Substring(5).TrimEnd('/');
            var seg = route.Split('/');
            r.Query.TryGetValue("id", out var queryId);

            switch ((r.Method, route))
            {
                case ("POST", "login"):
                    var token = Guid.NewGuid().ToString("N");
                    tokens.Add(token);
                    return Ok(new JObject { ["token"] = token });
                case ("GET", "version"):
                    return Ok(new JObject { ["version"] = new JObject { ["ambr_version"] = gateway["version"] } });
                case ("GET", "id"):
                    return Ok(new JObject { ["siteID"] = gateway["id"] });
                case ("GET", "mac"):
                    return Ok(gateway["mac"]);
                case ("GET", "devices"):
                    return Ok(new JArray(devices.Select(View)));
                case ("GET", "devices/by_network"):
                    var network = new JObject();
                    if (!r.Query.TryGetValue("lmbr_id", out var lmbr) || lmbr == (string)gateway["id"])
                        network[(string)gateway["id"]] = new JArray(devices.Select(View));
                    return Ok(network);
                case ("GET", "routes"):
                    return Ok(new JObject { ["routes"] = new JArray(devices.Select(d => new JObject { ["target"] = d["id"], ["via"] = d["via"] ?? d["id"], ["name"] = d["name"] })) });
                case ("GET", "device_locations"):
                    return Ok(new JObject(devices.Where(d => d["location_id"] != null).Select(d => new JProperty((string)d["id"], d["location_id"]))));
                case ("GET", "holidays"):
                    return Ok(new JObject { ["custom_holidays"] = new JArray(collections["holidays/custom"]), ["default_holidays"] = new JArray(collections["holidays/default"]) });
                case ("GET", "astro_times"):
                    return Ok(AstroTimes());
                case ("GET", "time"):
                    return Ok((DateTime.Now + clockOffset).ToString("s"));
                case ("GET", "time_php"):
                    return Ok((DateTimeOffset.Now + clockOffset).ToString("o"));
                case ("POST", "time"):
                    clockOffset = DateTime.Parse((string)r.Json()["time"]) - DateTime.Now;
                    settings["timezone"] = r.Json()["timezone"];
                    return Ok(null);
                case ("POST", "timezone"):
                    settings["timezone"] = r.Json()["timezone"];
                    return Ok(null);
                case ("GET", "coordinates"):
                    return Ok(settings.TryGetValue("coordinates", out var place) ? place : new JObject { ["lat"] = gateway["lat"], ["lon"] = gateway["lon"] });
                case ("GET", "events/history"):
                    return Ok(new JArray(history.Where(h => !r.Query.TryGetValue("event", out var kind) || (string)h["event"] == kind)));
                case ("GET", "logs/archive"):
                    return Ok(history);
                case ("POST", "firmware"):
                    var update = new JObject { ["file"] = r.Headers.TryGetValue("Content-Disposition", out var disposition) ? disposition : null, ["bytes"] = r.Body.Length };
                    EventRaised?.Invoke("ota_update", update);
                    return Ok(update);
                case ("GET", "pans"):
                    return Ok(JObject.FromObject(pans));
                case ("POST", "pans"):
                    var pan = (JObject)r.Json();
                    pans[(string)pan["profile_name"]] = pan;
                    return Ok(pan);
                case ("GET", "retransmission"):
                    return Ok(new JArray(retransmission));
                case ("POST", "retransmission"):
                    retransmission.Add((string)r.Json()["device_id"]);
                    return Ok(new JArray(retransmission));
                case ("POST", "move_devices"):
                case ("POST", "move_device"):
                    var move = r.Json();
                    var ids = route == "move_device" ? new[] { (string)move["ip"] } : JObject.Parse((string)move["devices"]).Properties().Select(p => p.Name).ToArray();
                    var moved = new JObject(ids.Select(id => new JProperty(id, devices.Any(d => (string)d["id"] == id))));
                    foreach (var d in devices.Where(d => ids.Contains((string)d["id"])))
                        d["pan"] = move["pan"] ?? move["lmbr_id"];
                    return Ok(route == "move_device" ? new JObject { ["Moved"] = moved.First.First, ["Rebooted"] = (bool)moved.First.First && (string)move["reboot"] == "1" } : moved);
                case ("GET", "multi_lmbr/is_primary"):
                    return Ok((string)Multi["primary_id"] == queryId);
                case ("GET", "multi_lmbr/is_child"):
                    // A child of this gateway, or this gateway itself once set to another's child.
                    return Ok(Multi["children"].Values<string>().Contains(queryId) || queryId == (string)gateway["id"] && (string)Multi["primary_id"] != queryId);
                case ("POST", "multi_lmbr/children"):
                    ((JArray)Multi["children"]).Add(r.Json()["child_id"]);
                    // The primary keeps the child's PAN beside its own.
                    if (r.Json()["pan"] is JObject childPan && (string)childPan["profile_name"] is string childPanName)
                        pans[childPanName] = childPan;
                    return Ok(Multi);
                case ("DELETE", "multi_lmbr/children"):
                    Multi["children"] = new JArray();
                    return Ok(Multi);
                case ("POST", "multi_lmbr/primary"):
                case ("POST", "multi_lmbr/set_to_child"):
                    Multi["primary_id"] = r.Json()["id"] ?? r.Json()["master_id"];
                    if (route == "multi_lmbr/set_to_child")
                        foreach (var d in devices)
                        {
                            d["id"] = Readdress((string)d["id"], (string)Multi["primary_id"]);
                            if (d["via"] != null)
                                d["via"] = Readdress((string)d["via"], (string)Multi["primary_id"]);
                        }
                    return Ok(new JObject { ["netkey"] = pans.Values.FirstOrDefault()?["netkey"] });
                case ("POST", "multi_lmbr/undo_set_to_child"):
                    Multi["primary_id"] = gateway["id"];
                    return Ok(new JObject { ["netkey"] = pans.Values.FirstOrDefault()?["netkey"] });
            }
            if (seg[0] == "pans" && seg.Length == 2 && seg[1] != "active")
            {
                if (!pans.TryGetValue(seg[1], out var pan))
                    return Error(404, $"PAN {seg[1]} does not exist.");
                if (r.Method == "DELETE")
                    pans.Remove(seg[1]);
                if (r.Method == "PATCH")
                {
                    pans.Remove(seg[1]);
                    pan["profile_name"] = r.Json()["profile_name"];
                    pans[(string)pan["profile_name"]] = pan;
                    return Ok(new JObject { ["profile_name"] = pan["profile_name"] });
                }
                return Ok(r.Method == "GET" ? pan : null);
            }
            if (r.Method == "DELETE" && seg.Length == 2 && seg[0] == "retransmission")
                return retransmission.Remove(seg[1]) ? Ok(null) : Error(404, $"{seg[1]} is not in the retransmission list.");
            if (r.Method == "DELETE" && seg.Length == 3 && route.StartsWith("multi_lmbr/children/"))
                return ((JArray)Multi["children"]).FirstOrDefault(c => (string)c == seg[2]) is JToken child ? Ok(Remove(child)) : Error(404, $"{seg[2]} is not a child of this gateway.");

            if (seg[0] == "devices" && seg.Length > 2)
                return HandleDevice(r, seg[1], string.Join("/", seg.Skip(2)));
            if (collections.ContainsKey(route) || seg.Length == 2 && collections.ContainsKey(seg[0]) || seg.Length == 3 && collections.ContainsKey(seg[0] + "/" + seg[1]))
                return HandleCollection(r, route);
            return HandleSetting(r, route);
        }
    }

    /// <summary>A device's MAC in the pair table's form: its eight bytes in decimal, dotted
    /// ("0.18.75.0.14.15.16.17"); the MAC is the end of the device's IPv6 address.</summary>
    private static string DecimalMac(string ipv6)
    {
        var mac = System.Net.IPAddress.Parse(ipv6).GetAddressBytes().Skip(8).ToArray();
        mac[0] ^= 0x02;
        return string.Join(".", mac);
    }

    /// <summary>A device of a gateway that joins another's network keeps its interface id (the end
    /// of its address, its MAC) and takes that network's prefix, which the stand-in makes from the
    /// primary's id: fd00:HHHH::/64.</summary>
    private static string Readdress(string ipv6, string primaryId)
    {
        var hash = (ushort)primaryId.Aggregate(0, (h, c) => h * 31 + c);
        var prefix = new byte[] { 0xfd, 0, (byte)(hash >> 8), (byte)hash, 0, 0, 0, 0 };
        return new System.Net.IPAddress(prefix.Concat(System.Net.IPAddress.Parse(ipv6).GetAddressBytes().Skip(8)).ToArray()).ToString();
    }

    private static JToken Remove(JToken item)
    {
        item.Remove();
        return null;
    }

    private static JObject View(JObject d) => new JObject
    {
        ["id"] = d["id"],
        ["name"] = d["name"],
        ["part_type"] = d["swinfo_read"] != null ? d["part_type"] : "Unknown",
        ["sw_version"] = d["swinfo_read"] != null ? d["sw_version"] : null,
        ["sw_build"] = d["swinfo_read"] != null ? d["sw_build"] : null,
        ["location_id"] = d["location_id"],
        ["signal_strength"] = d["rssi_read"] != null ? d["rssi"] : null,
    };

    private JArray Data(JObject d) => (JArray)(d["data"] ??= new JArray());

    private (int, JObject) HandleDevice(GatewayServer.Request r, string id, string command)
    {
        var d = devices.FirstOrDefault(x => (string)x["id"] == id);
        if (d == null)
            return Error(404, $"Device {id} not found.");
        if (command == "location")
        {
            if (r.Method == "POST")
                d["location_id"] = r.Json()["location_id"];
            return Ok(new JObject { ["ip"] = id, ["location_id"] = d["location_id"] });
        }
        if ((bool?)d["offline"] == true)
            return Error(504, $"Device {id} failed to respond.");

        switch ((r.Method, command))
        {
            case ("GET", "swinfo"):
                d["swinfo_read"] = true;
                return Ok(new JObject { ["Name"] = d["part_type"], ["Version"] = d["sw_version"], ["CompileTime"] = d["sw_build"], ["HW"] = d["hw_version"] });
            case ("GET", "connection_strength"):
                d["rssi_read"] = true;
                return Ok(new JArray(new JObject { ["index"] = "0", ["name"] = "RSSI", ["value"] = d["rssi"]?.ToString(), ["unit"] = "dBm" }));
            case ("GET", "data"):
            case ("GET", "harvested_data"):
            case ("GET", "group_tags"):
                int start = r.Query.TryGetValue("start", out var s) ? int.Parse(s) : int.MinValue;
                int stop = r.Query.TryGetValue("stop", out var e) ? int.Parse(e) : int.MaxValue;
                return Ok(new JArray(Data(d).Where(p => int.Parse((string)p["index"]) >= start && int.Parse((string)p["index"]) <= stop)));
            case ("POST", "data"):
                var written = (JArray)r.Json();
                foreach (JObject entry in written)
                {
                    var current = Data(d).FirstOrDefault(p => (string)p["index"] == (string)entry["index"]) as JObject;
                    if (current == null)
                        Data(d).Add(entry);
                    else
                        current["value"] = entry["value"];
                }
                EventRaised?.Invoke("data_dictionary", new JObject { ["id"] = id, ["entries"] = written });
                return Ok(written);
            case ("GET", "leaf_status"):
                return Ok(d["leaves"] ?? new JArray());
            case ("GET", "table_list"):
            case ("POST", "table_list"):
                var rows = (d["table_list"] as JArray ?? new JArray()).Cast<JObject>();
                if (r.Query.TryGetValue("search", out var search))
                    rows = rows.Where(row => row.Properties().Any(p => p.Value.ToString().Contains(search)));
                return Ok(new JArray(rows));
            case ("GET", "table_list/count"):
                return Ok((d["table_list"] as JArray)?.Count ?? 0);
            case ("POST", "action_table"):
                return Ok(new JArray(collections["function_table"].Where(row => (string)row["ip_address"] == id)));
            case ("GET", "pairs"):
                return Ok(d["pairs"] ?? new JArray());
            case ("POST", "pairs"):
                var form = r.Json();
                ((JArray)(d["pairs"] ??= new JArray())).Add(new JObject { ["model"] = form["part_type"], ["flags"] = 0, ["mac"] = DecimalMac((string)form["device_id"]), ["load"] = form["load"], ["pg"] = form["master"] });
                return Ok(d["pairs"]);
            case ("DELETE", "pairs"):
                d["pairs"] = new JArray();
                return Ok(null);
            case ("POST", "identify"):
                return Ok(new JObject { ["id"] = id, ["identify"] = "on" });
            case ("GET", "skills"):
                return Ok(d["skills"] ?? new JArray());
            case ("POST", "fade"):
            case ("POST", "operating_mode"):
                var index = command == "fade" ? "23" : "167";
                var value = (string)r.Json()[command == "fade" ? "level" : "mode"];
                var level = Data(d).FirstOrDefault(p => (string)p["index"] == index) as JObject;
                if (level == null)
                    Data(d).Add(level = new JObject { ["index"] = index });
                level["value"] = value + "e0";
                EventRaised?.Invoke("data_dictionary", new JObject { ["id"] = id, ["entries"] = new JArray(level) });
                return Ok(command == "fade" ? int.Parse(value) : true);
            case ("POST", "harvesting"):
                d["harvesting"] = r.Json()["device_enable"];
                return Ok(new JObject { ["device_enable"] = d["harvesting"] });
            case ("GET", "lmdl/dlh"):
                return Ok(d["settings"]?["lmdl/calibration"] != null);
        }
        if (r.Method == "DELETE" && command.StartsWith("pairs/"))
        {
            var pair = (d["pairs"] as JArray)?.FirstOrDefault(p => (string)p["mac"] == command.Substring(6));
            if (pair == null)
                return Error(404, $"{command.Substring(6)} is not paired with {id}.");
            pair.Remove();
            return Ok(null);
        }

        // Any other device command is kept as the device's last setting of that name.
        var deviceSettings = (JObject)(d["settings"] ??= new JObject());
        if (r.Method == "GET")
            return Ok(deviceSettings[command]);
        if (r.Method == "DELETE")
        {
            deviceSettings.Remove(command);
            return Ok(null);
        }
        deviceSettings[command] = r.Body.Length > 0 ? r.Json() : new JObject();
        // The device's CoAP reply, for the commands answered that way.
        return Ok(command == "pnl_lock" || command == "motion_test" ? new JObject { ["coap"] = $"{command} {deviceSettings[command].ToString(Newtonsoft.Json.Formatting.None)}\n" } : true);
    }

    /// <summary>Lists of records with an id: schedule events, holidays, locations, scenes, ....</summary>
    private (int, JObject) HandleCollection(GatewayServer.Request r, string route)
    {
        var name = collections.ContainsKey(route) ? route : route.Substring(0, route.LastIndexOf('/'));
        var id = name == route ? null : route.Substring(name.Length + 1);
        var list = collections[name];
        var record = list.FirstOrDefault(x => (string)x["id"] == id);

        if (r.Method == "GET" && id == null)
        {
            var rows = r.Query.TryGetValue("id", out var ip) ? list.Where(x => (string)x["ip_address"] == ip) : list;
            return Ok(new JArray(rows));
        }
        if (r.Method == "POST" && id == null)
        {
            var added = new JArray();
            foreach (JObject item in r.Json() is JArray array ? array : new JArray(r.Json()))
            {
                Typed(name, item);
                var given = (string)item["id"];
                if (string.IsNullOrEmpty(given) || given.StartsWith("-") || list.Any(x => (string)x["id"] == given))
                    item["id"] = name == "holidays/custom" ? (JToken)nextId++ : (nextId++).ToString();
                list.Add(item);
                added.Add(item);
            }
            return Ok(r.Json() is JArray ? added : added[0]);
        }
        if (record == null)
            return Error(404, $"ID {id} does not exist. Unable to proceed.");
        switch (r.Method)
        {
            case "GET":
                return Ok(record);
            case "PATCH":
                var changes = (JObject)r.Json();
                Typed(name, changes);
                changes.Remove("id");
                record.Merge(changes);
                return Ok(record);
            case "DELETE":
                list.Remove(record);
                return Ok(null);
        }
        return Error(405, $"{r.Method} {route} is not supported.");
    }

    private static void Typed(string name, JObject item)
    {
        if (!name.StartsWith("holidays"))
            return;
        foreach (var key in new[] { "id", "day", "month", "year", "day_of_week" })
            if (item[key] is JValue v && v.Type == JTokenType.String)
                item[key] = int.TryParse((string)v, out var n) ? n : JValue.CreateNull();
    }

    /// <summary>Any other route is one of the gateway's settings: POST or PATCH stores the
    /// fields sent, GET reads them back, DELETE clears them.</summary>
    private (int, JObject) HandleSetting(GatewayServer.Request r, string route)
    {
        switch (r.Method)
        {
            case "GET":
                return Ok(settings.TryGetValue(route, out var value) ? value : null);
            case "DELETE":
                settings.Remove(route);
                return Ok(null);
            default:
                var body = r.Body.Length > 0 ? r.Json() : new JObject();
                if (settings.TryGetValue(route, out var old) && old is JObject o && body is JObject b)
                    o.Merge(b);
                else
                    settings[route] = body;
                return Ok(settings[route]);
        }
    }

    /// <summary>Sunrise (24), morning (25), midday (26), evening (27) and sunset (28) today, from
    /// the gateway's coordinates and time zone (NOAA's approximation).</summary>
    private JArray AstroTimes()
    {
        var coordinates = settings.TryGetValue("coordinates", out var c) ? c : gateway;
        double lat = (double)coordinates["lat"], lon = (double)coordinates["lon"];
        var zoneName = (string)(settings.TryGetValue("timezone", out var z) ? z : gateway["timezone"]);
        var zone = zoneName == null ? TimeZoneInfo.Utc : TimeZoneInfo.FindSystemTimeZoneById(zoneName);
        var today = DateTime.Today;
        double g = 2 * Math.PI / 365 * (today.DayOfYear - 1);
        double eqTime = 229.18 * (0.000075 + 0.001868 * Math.Cos(g) - 0.032077 * Math.Sin(g) - 0.014615 * Math.Cos(2 * g) - 0.040849 * Math.Sin(2 * g));
        double decl = 0.006918 - 0.399912 * Math.Cos(g) + 0.070257 * Math.Sin(g) - 0.006758 * Math.Cos(2 * g) + 0.000907 * Math.Sin(2 * g) - 0.002697 * Math.Cos(3 * g) + 0.00148 * Math.Sin(3 * g);
        double rad = Math.PI / 180, latR = lat * rad;
        double ha = Math.Acos(Math.Cos(90.833 * rad) / (Math.Cos(latR) * Math.Cos(decl)) - Math.Tan(latR) * Math.Tan(decl)) / rad;
        double noon = 720 - 4 * lon - eqTime, sunrise = noon - 4 * ha, sunset = noon + 4 * ha;
        var offset = zone.GetUtcOffset(today).TotalMinutes;
        string At(double minutesUtc) => TimeSpan.FromMinutes(((Math.Round(minutesUtc + offset) % 1440) + 1440) % 1440).ToString(@"hh\:mm");
        return new JArray(new[] { sunrise, (sunrise + noon) / 2, noon, (noon + sunset) / 2, sunset }
            .Select((m, i) => new JObject { ["id"] = (24 + i).ToString(), ["time"] = At(m) }));
    }
}
