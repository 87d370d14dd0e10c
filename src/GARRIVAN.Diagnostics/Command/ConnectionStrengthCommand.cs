/*
 * Fetches one device's RSSI with up to three attempts and returns it as a single
 * ConnectionStrengthData row; any failure becomes an ERROR row thrown inside
 * CommandRequestException.
 */
using GARRIVAN.Diagnostics.Result;
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Diagnostics.Command
{
    [DeviceCommand(true)]
    public class ConnectionStrengthCommand : IDiagnosticCommand
    {
        public async Task<List<IResult>> Execute(LmbrApiConsumer consumer, string deviceID, CancellationToken token = default)
        {
            List<IResult> results = new List<IResult>();
            LMBResponse<DataDictionary> dd = null;
            try
            {
                int attempts = 3;
                while (dd == null && attempts > 0)
                {
                    dd = await consumer.GetConnectionStrength(deviceID, token).ConfigureAwait(false);
                    attempts--;
                }
                // If all three attempts returned null, this dereference throws and the catch below
                // turns it into the ERROR row.
                if (dd.data != null)
                {
                    // Only the entry named RSSI is kept; the rest of the dictionary is discarded.
                    results.Add(new Result.ConnectionStrengthData(deviceID, dd.data.GetEntryByName("RSSI").Value));
                }
                else
                {
                    results.Add(new Result.ConnectionStrengthData(deviceID, dd.errors[0]));
                }
            }
            catch (Exception ex)
            {
                results.Add(new Result.ConnectionStrengthData(deviceID, "ERROR"));
                throw new CommandRequestException(ex, results);
            }
            return results;
        }
    }
}
