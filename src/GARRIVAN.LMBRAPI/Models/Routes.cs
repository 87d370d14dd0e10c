using Newtonsoft.Json;

namespace GARRIVAN.LMBRAPI
{
  /// <summary>
  /// The gateway's routing table: one route per device, each naming its next hop towards the
  /// gateway.
  /// </summary>
  public class RoutesLog
  {
    public List<Route> routes { get; set; }

    public List<Route> GetRoutes() => routes;
  }

  public class Route
  {
    [JsonProperty("target")]
    public string TargetAddress { get; set; }

    [JsonProperty("via")]
    public string NextHop { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }

    /// <summary>
    /// Hops from the gateway to the target: 1 when the next hop is the target itself, else one
    /// more than the route to the next hop. A chain that loops or leaves the table stops there.
    /// </summary>
    public int CountHops(List<Route> allRoutes)
    {
      int hops = 1;
      var route = this;
      while (route.NextHop != null && route.NextHop != route.TargetAddress && hops <= allRoutes.Count)
      {
        route = allRoutes.FirstOrDefault(r => r.TargetAddress == route.NextHop);
        if (route == null)
          break;
        hops++;
      }
      return hops;
    }
  }
}
