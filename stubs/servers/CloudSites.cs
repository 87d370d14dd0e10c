// Cloud services stand-in: sites (create, list, read, save and open the config data, update
// fields, the change log, users of a site, acknowledgements, access tokens, the sites near a
// point). Kept in memory.
using System.Globalization;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace StandInServers;

public partial class CloudServer
{
    private sealed class Site
    {
        public string Id, ConfigData, Ack;
        public DateTime Created = DateTime.UtcNow, Modified = DateTime.UtcNow;
        public Dictionary<string, string> Fields = new();
        public Dictionary<string, string> Users = new(StringComparer.OrdinalIgnoreCase);   // e-mail -> level
        public List<JObject> Changes = new();
    }

    private readonly Dictionary<string, Site> sites = new();
    private int lastSiteNumber;

    private void AddSiteRoutes()
    {
        Route("POST", "site/create", true, CreateSite);
        Route("GET", "sites", true, (r, m) => Json(new { Sites = sites.Values.Where(s => s.Users.ContainsKey(r.User)).Select(SiteInfo) }));
        Route("GET", "sites/location", true, SitesNear);
        Route("GET", "site/([^/]+)", true, (r, m) => OnSite(r, m, s => Json(SiteInfo(s))));
        Route("GET", "site/([^/]+)/open", true, (r, m) => OnSite(r, m, s => Json(new { siteID = s.Id, configData = s.ConfigData })));
        Route("POST", "site/([^/]+)/save", true, (r, m) => OnSite(r, m, s => { s.ConfigData = r.Text; s.Modified = DateTime.UtcNow; return Ok("Site saved."); }));
        Route("POST", "site/([^/]+)/update", true, (r, m) => OnSite(r, m, s => UpdateSite(s, r)));
        Route("GET", "site/([^/]+)/latest", true, (r, m) => OnSite(r, m, s => Json(new { changes = s.Changes.Skip(s.Changes.FindIndex(c => (string)c["Id"] == r.Query["lastChange"]) + 1) })));
        Route("GET", "site/([^/]+)/users", true, (r, m) => OnSite(r, m, s => Json(s.Users.Select(u => new { username = u.Key, level = u.Value, expireDate = (string)null }))));
        Route("POST", "site/([^/]+)/users", true, (r, m) => OnSite(r, m, s => SiteUser(s, r)));
        Route("POST", "site/([^/]+)/ack", true, (r, m) => OnSite(r, m, s => { s.Ack = r.Form["siteACK"]; return Json(new { Key = s.Id, Value = s.Ack }); }));
        Route("GET", "site/([^/]+)/accesstokens", true, (r, m) => OnSite(r, m, s => Json(new { accessTokens = new[] { SiteKey(s) } })));
    }

    private Response OnSite(Request r, Match m, Func<Site, Response> action)
    {
        if (!sites.TryGetValue(m.Groups[1].Value, out var site)) return Fail(404, $"No site {m.Groups[1].Value}.");
        return site.Users.ContainsKey(r.User) ? action(site) : Fail(403, "No access to this site.");
    }

    private Response CreateSite(Request r, Match m)
    {
        if (string.IsNullOrWhiteSpace(r.Form["siteName"])) return Fail(400, "A site needs a name.");
        var site = new Site { Id = $"site{++lastSiteNumber}" };
        foreach (string key in r.Form.AllKeys) site.Fields[key] = r.Form[key];
        site.Users[r.User] = "owner";
        sites[site.Id] = site;
        return Json(new { siteid = site.Id, sitename = site.Fields["siteName"], result = "success", accessToken = SiteKey(site) });
    }

    private string SiteKey(Site s) => Token(s.Id, "site", TimeSpan.FromDays(365));

    private static readonly string[] locationFields = ["siteName", "address1", "address2", "city", "state", "zipcode"];

    /// <summary>The user's sites whose own latitude and longitude lie within the distance (in miles) of the point.</summary>
    private Response SitesNear(Request r, Match m)
    {
        double Given(string name) => double.Parse(r.Query[name], CultureInfo.InvariantCulture);
        double distance = Given("distance"), latitude = Given("latitude"), longitude = Given("longitude");
        return Json(sites.Values.Where(s => s.Users.ContainsKey(r.User) && Coordinate(s, "latitude") is double lat && Coordinate(s, "longitude") is double lon
                && Miles(latitude, longitude, lat, lon) <= distance)
            .Select(s => new JObject(locationFields.Where(s.Fields.ContainsKey).Select(f => new JProperty(f, s.Fields[f]))) { ["siteID"] = s.Id }));
    }

    private static double? Coordinate(Site s, string field) =>
        s.Fields.TryGetValue(field, out var text) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : null;

    /// <summary>The great-circle distance between two points, in miles.</summary>
    private static double Miles(double latitude1, double longitude1, double latitude2, double longitude2)
    {
        double Radians(double degrees) => degrees * Math.PI / 180;
        double h = Math.Pow(Math.Sin(Radians(latitude2 - latitude1) / 2), 2)
            + Math.Cos(Radians(latitude1)) * Math.Cos(Radians(latitude2)) * Math.Pow(Math.Sin(Radians(longitude2 - longitude1) / 2), 2);
        return 2 * 3958.8 * Math.Asin(Math.Sqrt(h));
    }

    private static JObject SiteInfo(Site s)
    {
        var info = JObject.FromObject(s.Fields);
        info["Id"] = info["siteID"] = s.Id;
        info["userCount"] = s.Users.Count.ToString();
        info["createdDate"] = s.Created.ToString("o");
        info["lastModifiedDate"] = s.Modified.ToString("o");
        info["configData"] = s.ConfigData;
        return info;
    }

    /// <summary>Each update sets (or, with operation "delete", removes) one site field and is logged.</summary>
    private static Response UpdateSite(Site s, Request r)
    {
        JArray updates = Updates(r);
        foreach (JObject u in updates)
        {
            string element = (string)u["element"], operation = (string)u["operation"];
            if (string.IsNullOrEmpty(element)) return Fail(400, "An update names no element.");
            if (operation == "delete") s.Fields.Remove(element);
            else s.Fields[element] = (string)u["value"];
            s.Modified = DateTime.UtcNow;
            s.Changes.Add(new JObject { ["Id"] = (s.Changes.Count + 1).ToString(), ["siteID"] = s.Id, ["date"] = s.Modified.ToString("o"), ["element"] = element, ["newValue"] = u["value"], ["operation"] = operation });
        }
        return Ok($"{updates.Count} update(s) applied.");
    }

    private static JArray Updates(Request r) => JObject.Parse(r.Text)["updates"] as JArray ?? throw new FormatException("No updates given.");

    private Response SiteUser(Site s, Request r)
    {
        string user = r.Form["username"];
        if (user == null || !accounts.ContainsKey(user)) return Fail(404, $"No user {user}.");
        if (r.Form["operation"] == "remove") s.Users.Remove(user);
        else s.Users[user] = r.Form["permissions"] ?? "user";
        return Json(new { result = "success", message = $"{user} {(s.Users.ContainsKey(user) ? "added to" : "removed from")} {s.Id}.", username = user });
    }
}
