/*
 * Checks that a device answers a data request by counting the entries in its data dictionary,
 * retrying up to three times while the response is null.
 */
using GARRIVAN.Diagnostics.Result;
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Diagnostics.Command
{
    [DeviceCommand(true)]
    public class DeviceDictionaryCommand : IDiagnosticCommand
    {
        public async Task<List<IResult>> Execute(LmbrApiConsumer consumer, string deviceID, CancellationToken token = default)
        {
            List<IResult> results = new List<IResult>();

            LMBResponse<DataDictionary> dd = null;
            int attempts = 3;
            while (dd == null && attempts > 0)
            {
                dd = await consumer.GetDeviceData(deviceID, 1, cancellationToken: token).ConfigureAwait(false);
                attempts--;
            }
            if (dd?.data != null)
            {
                results.Add(new DeviceDictionaryData(deviceID, dd.data.Count.ToString()));
            }
            else
            {
                // Any failure throws CommandRequestException with no inner exception, so callers
                // get the single row only through CommandResults; error text containing failed to
                // respond is shortened to Failed to Respond.
                if (dd?.errors[0]?.Contains("failed to respond") == true)
                    results.Add(new DeviceDictionaryData(deviceID, "Failed to Respond"));
                else
                    results.Add(new DeviceDictionaryData(deviceID, (dd?.errors[0]) ?? "Empty Response"));
                throw new CommandRequestException(null, results);
            }

            return results;
        }
    }
}
