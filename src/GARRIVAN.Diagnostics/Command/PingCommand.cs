/*
 * Times a software info request to a device and fills one ping result with the device's name,
 * version, hardware version and response time in milliseconds. The result is added to the list
 * before the request, so a failure can still hand the partly filled list back inside a
 * CommandRequestException.
 */
using GARRIVAN.Diagnostics.Result;
using GARRIVAN.LMBRAPI;
using System.Diagnostics;

namespace GARRIVAN.Diagnostics.Command
{
    [DeviceCommand(true)]
    public class PingCommand : IDiagnosticCommand
    {
        public async Task<List<IResult>> Execute(LmbrApiConsumer consumer, string deviceID, CancellationToken token = default)
        {
            List<IResult> results = [];
            PingData pingData = new PingData(deviceID);
            results.Add(pingData);

            WebApiSWInfo? pingResponse = null;
            Stopwatch sw = new Stopwatch();

            // The stopwatch stops in the finally block, so the timing covers the request whether
            // it succeeds or throws.
            sw.Start();
            try
            {
                // A reply whose data is null is turned into an exception, so it takes the same
                // catch path as a failed call.
                pingResponse = (await consumer.GetSWInfo(deviceID, token).ConfigureAwait(false)).data
                    ?? throw new InvalidOperationException("Software info response contained no data.");
            }
            catch (Exception ex)
            {
                pingData.ResponseTime = "ERROR";
                throw new CommandRequestException(ex, results);
            }
            finally
            {
                sw.Stop();
            }

            pingData.Name = pingResponse.Name;
            pingData.Version = pingResponse.Version;
            pingData.HardwareVersion = pingResponse.HW;
            pingData.ResponseTime = sw.ElapsedMilliseconds.ToString();

            return results;
        }
    }
}
