/*
 * Lists every device the gateway reports, one AllDevicesData row each, tagged with the consumer's
 * target address; the deviceID argument is never read.
 */
using GARRIVAN.Diagnostics.Result;
using GARRIVAN.LMBRAPI;
using System.Net;

namespace GARRIVAN.Diagnostics.Command
{
    [DeviceCommand(false)]
    public class AllDevicesCommand : IDiagnosticCommand
    {
        public async Task<List<IResult>> Execute(LmbrApiConsumer consumer, string? deviceID = null, CancellationToken token = default)
        {
            string lmbrIP = consumer.TargetAddress;

            if (consumer.TargetAddress == IPAddress.None.ToString())
            {
                return new List<IResult>()
                {
                    new AllDevicesData(lmbrIP, null, "1", null),
                    new AllDevicesData(lmbrIP, null, "2", null),
                    new AllDevicesData(lmbrIP, null, "3", null),
                };
            }

            List<IResult> results = new List<IResult>();
            var data = await consumer.GetAllDevices(token).ConfigureAwait(false);

            foreach (var device in data)
            {
                results.Add(new AllDevicesData(lmbrIP, device.part_type, device.id, device.sw_version));
            }

            return results;
        }
    }
}
