/*
 * Requests a device's table list and reports how many data entries and how many errors the reply
 * holds.
 */
using GARRIVAN.Diagnostics.Result;
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Diagnostics.Command
{
    [DeviceCommand(true)]
    public class TableListCommand : IDiagnosticCommand
    {
        public async Task<List<IResult>> Execute(LmbrApiConsumer consumer, string deviceID, CancellationToken token = default)
        {
            List<IResult> result = new List<IResult>();
            var res = await consumer.CheckTableList(deviceID, token);

            // A reply with no data becomes an error row, thrown without an inner exception so the
            // caller still gets the list.
            if (res.data is null)
            {
                result.Add(new TableListData(deviceID, "ERROR", "ERROR"));
                throw new CommandRequestException(null, result);
            }

            result.Add(new TableListData(deviceID, $"{res.data.Count()}", $"{res.errors.Count()}"));
            return result;
        }
    }
}
