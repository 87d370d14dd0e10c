/*
 * Collects the battery levels that a device reports for its leaf devices and returns one battery
 * result for each entry, or a single error result when nothing is read.
 */
using GARRIVAN.Diagnostics.Result;
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Diagnostics.Command
{
    [DeviceCommand(true)]
    public class LastKnownBatteryLevelCommand : IDiagnosticCommand
    {
        public async Task<List<IResult>> Execute(LmbrApiConsumer consumer, string deviceID, CancellationToken token = default)
        {
            List<IResult> results = [];

            IEnumerable<WebApiLeafDeviceInfo>? res = null;

            int attempts = 3;

            //Retry upto 3 times if res == null
            while (res is null && attempts > 0)
            {
                // Another attempt is made only when the reply is null; an exception from this call
                // is not caught here and ends the command.
                res = await consumer.GetLeafDeviceStatus(deviceID, token).ConfigureAwait(false);
                attempts--;
            }

            if (res is not null && res.Any())
            {
                // The queried device is dropped by comparing each entry's MAC with the ID
                // converted from IPv6 form, so a reply listing only that device yields an empty
                // list rather than an error.
                foreach (var result in res.Where(d => d.mac != deviceID.ConvertIPv6ToMAC()))
                    results.Add(new BatteryLevelData(result.mac, result.batt));
            }
            else
            {
                results.Add(new BatteryLevelData(deviceID, "ERROR failed to read from device"));
            }

            return results;
        }
    }
}
