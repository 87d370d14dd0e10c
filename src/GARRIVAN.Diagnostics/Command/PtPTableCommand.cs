/*
 * Fetches a device's table of paired devices and sums it up as one result: the number of pairs and
 * a short text listing.
 */
using GARRIVAN.Diagnostics.Result;
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Diagnostics.Command
{
    [DeviceCommand(true)]
    public class PtPTableCommand : IDiagnosticCommand
    {
        public async Task<List<IResult>> Execute(LmbrApiConsumer consumer, string deviceID, CancellationToken token = default)
        {
            var result = new List<IResult>();
            List<PairTableRow> pairTable = null;
            try
            {
                // Another attempt is made only while the reply is null, up to three calls in all.
                int attempts = 3;
                while (pairTable is null && attempts > 0)
                {
                    pairTable = await consumer.GetPairedDevices(deviceID, token).ConfigureAwait(false);
                    attempts--;
                }

                string pTable = "";

                if(pairTable is not null)
                foreach (var device in pairTable.OrderBy(x => x.mac))
                {
                    // Each pair is written as the third dot-separated part of its MAC plus its
                    // load, sorted by MAC; for example, MAC "a.b.c" with load 5 becomes "[c : 5]
                    // ".
                    pTable += $"[{device.mac.Split('.')[2]} : {device.load}] ";
                }

                // If all three attempts return null, the count reads "ERROR" and the listing stays
                // empty.
                result.Add(new PtPTableData(deviceID, pairTable?.Count.ToString() ?? "ERROR", pTable));
            }
            catch (Exception ex)
            {
                result.Add(new PtPTableData(deviceID, "ERROR", "ERROR"));
                throw;
            }

            return result;
        }
    }
}
