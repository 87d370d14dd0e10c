// Cloud services stand-in: the website's v2 site sync under /FENRATRA-Horizon/v2/sites/{site}/
// (networks, devices, schedule events, the site table), answering in the {meta, errors, data}
// envelope. Kept in memory per site; not the real website.
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace StandInServers;

public partial class CloudServer
{
    private sealed class HorizonSite
    {
        public Dictionary<string, JObject> Networks = new(), Devices = new(), Events = new(), Rows = new();
    }

    private readonly Dictionary<string, HorizonSite> horizonSites = new();
    private int lastHorizonId;

    private const string V2 = "FENRATRA-Horizon/v2/sites/([^/]+)/";

    private void AddHorizonRoutes()
    {
        foreach (var (route, store) in new (string, Func<HorizonSite, Dictionary<string, JObject>>)[] { ("networks", s => s.Networks), ("devices", s => s.Devices) })
        {
            Route("GET", V2 + route, false, (r, m) => Envelope(store(Horizon(m)).Values));
            Route("POST", V2 + route, false, (r, m) => Create(store(Horizon(m)), FormObject(r.Form)));
            Route("PATCH", V2 + route + "/([^/]+)", false, (r, m) => Edit(store(Horizon(m)), m.Groups[2].Value, FormObject(r.Form)));
            Route("DELETE", V2 + route + "/([^/]+)", false, (r, m) => store(Horizon(m)).Remove(m.Groups[2].Value) ? Envelope(null) : EnvelopeError(404, $"No {route} {m.Groups[2].Value}."));
        }
        Route("POST", V2 + "schedule", false, (r, m) => SaveEvent(Horizon(m), FormObject(r.Form)));
        Route("POST", V2 + "site_table_edit", false, (r, m) => SaveRows(Horizon(m), r.Form["data"]));
        Route("GET", V2 + "site_table_edit", false, (r, m) => Envelope(Horizon(m).Rows.Values.Where(row => (string)row["id"] == r.Query["id"])));
    }

    private HorizonSite Horizon(Match m)
    {
        if (!horizonSites.TryGetValue(m.Groups[1].Value, out var site)) horizonSites[m.Groups[1].Value] = site = new HorizonSite();
        return site;
    }

    private static Response Envelope(object data) => Json(new { meta = new { status = "OK" }, errors = new string[0], data });

    private static Response EnvelopeError(int status, string error) => Json(new { meta = new { status = "ERROR" }, errors = new[] { error }, data = (object)null }, status);

    /// <summary>The form's non-empty fields, as text.</summary>
    private static JObject FormObject(NameValueCollection form) =>
        new(form.AllKeys.Where(k => k != null && !string.IsNullOrEmpty(form[k])).Select(k => new JProperty(k, form[k])));

    private Response Create(Dictionary<string, JObject> store, JObject item)
    {
        string id = (string)item["id"] ?? (item["id"] = $"{++lastHorizonId}").ToString();
        if (store.ContainsKey(id)) return EnvelopeError(409, $"{id} already exists.");
        return Envelope(store[id] = item);
    }

    private static Response Edit(Dictionary<string, JObject> store, string id, JObject changes)
    {
        if (!store.TryGetValue(id, out var item)) return EnvelopeError(404, $"No {id}.");
        item.Merge(changes);
        item["id"] = id;
        return Envelope(item);
    }

    /// <summary>An event without an id is added under a new one; one with an id replaces that event.</summary>
    private Response SaveEvent(HorizonSite site, JObject ev)
    {
        string id = (string)ev["id"] ?? (ev["id"] = $"{++lastHorizonId}").ToString();
        site.Events[id] = ev;
        return Envelope(new[] { ev });
    }

    /// <summary>Rows are kept per device (id) and table row; a row sent again replaces the kept one.</summary>
    private static Response SaveRows(HorizonSite site, string data)
    {
        if (!(JToken.Parse(data ?? "null") is JArray rows)) return EnvelopeError(400, "data must be a JSON array of rows.");
        string now = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
        foreach (JObject row in rows)
        {
            string key = $"{row["id"]}/{row["table_row"]}";
            row["created_at"] = site.Rows.TryGetValue(key, out var kept) ? kept["created_at"] : now;
            row["updated_at"] = now;
            site.Rows[key] = row;
        }
        return Envelope(rows);
    }
}
