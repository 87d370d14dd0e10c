/*
 * Builds one HopsData row per route in the gateway's routes log, pairing each route's target
 * address and name with the gateway ID and its hop count across all routes.
 */
using GARRIVAN.Diagnostics.Result;
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Diagnostics.Command
{
    [DeviceCommand(false)]
    public class HopsCommand : IDiagnosticCommand
    {
        public async Task<List<IResult>> Execute(LmbrApiConsumer consumer, string? deviceID, CancellationToken token = default)
        {
            List<IResult> results = new List<IResult>();
            try
            {
                var lmbrID = await consumer.GetLMBRId();
                List<Route> routes = (await consumer.GetRoutesLog(token).ConfigureAwait(false)).data.GetRoutes();
                if (routes != null)
                {
                    foreach (var route in routes)
                    {
                        results.Add(new HopsData(route.TargetAddress, route.Name, lmbrID, route.CountHops(routes).ToString()));
                    }
                }
            }
            catch (Exception)
            {
                // An empty deviceID swallows the failure and returns whatever rows were already
                // added; any other value, null included, adds an all-ERROR row and throws.
                if (deviceID != "")
                {
                    results.Add(new HopsData(deviceID, "ERROR", "ERROR", "ERROR"));
                    throw new CommandRequestException(new Exception(), results);
                }
            }
            return results;
        }
    }
}
