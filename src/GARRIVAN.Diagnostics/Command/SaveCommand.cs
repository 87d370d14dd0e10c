/*
 * Asks a device to update its action table and reports the outcome as one save result. The result
 * holds the status text when it is "OK", and otherwise the first listed error.
 */
using GARRIVAN.Diagnostics.Result;
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Diagnostics.Command
{
    [DeviceCommand(true)]
    public class SaveCommand : IDiagnosticCommand
    {
        public async Task<List<IResult>> Execute(LmbrApiConsumer consumer, string deviceID, CancellationToken token = default)
        {
            List<IResult> results = new List<IResult>();
            LMBResponse<List<object>>? res = null;

            try
            {
                int attempts = 3;
                // Another attempt is made only while the reply is null, up to three calls.
                while (res is null && attempts > 0)
                {
                    res = await consumer.UpdateDeviceActionTable(deviceID, token).ConfigureAwait(false);
                    attempts--;
                }


                // If every attempt returned null, dereferencing res here throws and the catch
                // below records the error.
                if (res.meta.status == "OK")
                {
                    results.Add(new SaveData(deviceID, res.meta.status));
                }
                else
                {
                    results.Add(new SaveData(deviceID, res.errors[0]));
                }
            }
            catch (Exception ex)
            {
                results.Add(new SaveData(deviceID, "ERROR"));

                // The wrapped exception carries the list with the error row, so the caller still
                // gets it.
                throw new CommandRequestException(ex, results);
            }

            return results;
        }

    }
}
