// Cloud services stand-in: the GraphQL tag groups (addGroup, updateGroup, deleteGroup, group) and
// the utility (ADR) site registry. Kept in memory; not the real services.
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServers;

public partial class CloudServer
{
    private readonly Dictionary<string, JObject> groups = new();
    private readonly Dictionary<string, JObject> utilitySites = new();

    /// <summary>The utilities the registry lists: utility id to its URL.</summary>
    public Dictionary<string, string> Utilities { get; } = new();

    private void AddSyncRoutes()
    {
        Route("POST", "graphql", false, GraphQL);
        Route("GET", "api/v1/dlmadr/site/([^/]+)", true, (r, m) => utilitySites.TryGetValue(m.Groups[1].Value, out var s) ? Json(s) : Fail(404, "No such utility site."));
        Route("DELETE", "api/v1/dlmadr/site/([^/]+)", true, (r, m) => utilitySites.Remove(m.Groups[1].Value) ? new Response { Status = 204 } : Fail(404, "No such utility site."));
        Route("GET", "api/v1/dlmadr/utilities", true, (r, m) => Json(Utilities));
        Route("POST", "api/v1/dlmadr/appendsite", true, AppendUtilitySite);
    }

    private Response AppendUtilitySite(Request r, Match m)
    {
        JObject site = JObject.Parse(r.Text);
        string id = (string)site["site"]?["dallavikSiteId"];
        if (string.IsNullOrEmpty(id)) return Fail(400, "The site has no id.");
        utilitySites[id] = site;
        return Ok($"Site {id} appended.");
    }

    #region GraphQL
    /// <summary>
    /// Reads one operation of the form "[mutation|query] [(variables)] { field(arguments) { selection } }"
    /// and answers {data} or {data: null, errors}.
    /// </summary>
    private Response GraphQL(Request r, Match m)
    {
        JObject body = JObject.Parse(r.Text);
        JObject variables = body["variables"] as JObject ?? new JObject();
        List<string> tokens = Regex.Matches((string)body["query"] ?? "", @"""(?:\\.|[^""\\])*""|\$?[A-Za-z_]\w*|-?\d+|[{}()\[\]:!]")
            .Cast<Match>().Select(t => t.Value).ToList();
        int p = 0;
        // Only an anonymous operation is read. A named one such as "mutation AddGroup(...)", which
        // GraphQL allows, ends in a syntax error here.
        if (p < tokens.Count && (tokens[p] == "mutation" || tokens[p] == "query")) p++;
        if (p < tokens.Count && tokens[p] == "(") while (tokens[p++] != ")") { }
        if (p >= tokens.Count || tokens[p++] != "{" || !tokens.Contains("}")) return GraphQLError("Syntax error.");
        string field = tokens[p++];
        var arguments = new Dictionary<string, JToken>();
        if (tokens[p] == "(")
        {
            // Each argument must be a variable or a single literal token. An inline object or
            // list, which GraphQL accepts, is not read here.
            for (p++; tokens[p] != ")"; p += 3)
                arguments[tokens[p]] = tokens[p + 2].StartsWith("$") ? variables[tokens[p + 2].Substring(1)] : JToken.Parse(tokens[p + 2]);
            p++;
        }
        var selection = new List<string>();
        if (tokens[p] == "{")
            while (tokens[++p] != "}") selection.Add(tokens[p]);

        JToken result;
        string error = null;
        switch (field)
        {
            case "addGroup":
                var input = (JObject)arguments["input"];
                string id = $"{input["siteID"]}-{input["locationID"]}-{input["mask"]}";
                if (groups.ContainsKey(id)) error = $"Group {id} already exists.";
                else groups[id] = (JObject)input.DeepClone();
                result = error == null ? Project(id, selection) : null;
                break;
            case "updateGroup":
                var update = (JObject)arguments["input"];
                string updateId = (string)update["id"];
                if (updateId == null || !groups.TryGetValue(updateId, out var group)) { error = $"Group {updateId} not found."; result = null; break; }
                foreach (string key in new[] { "name", "description", "devices" }) if (update[key] != null) group[key] = update[key];
                result = Project(updateId, selection);
                break;
            case "deleteGroup":
                string deleteId = (string)arguments["id"];
                result = deleteId != null && groups.ContainsKey(deleteId) ? Project(deleteId, selection) : null;
                if (result == null) error = $"Group {deleteId} not found.";
                else groups.Remove(deleteId);
                break;
            case "group":
                string siteId = (string)arguments["siteID"];
                result = new JArray(groups.Where(g => (string)g.Value["siteID"] == siteId).Select(g => Project(g.Key, selection)));
                break;
            default:
                return GraphQLError($"Cannot query field \"{field}\".");
        }
        return error != null ? GraphQLError(error) : Json(new { data = new JObject { [field] = result } });
    }

    private JObject Project(string id, List<string> selection) =>
        new(selection.Select(s => new JProperty(s, s == "id" ? id : groups[id][s])));

    private static Response GraphQLError(string message) => Json(new { data = (object)null, errors = new[] { new { message } } });
    #endregion
}
