/*
 * Reads one device's battery voltage from data dictionary entry 10, retrying up to three times
 * while the API returns null, and wraps the outcome in a single BatteryLevelData row.
 */
using GARRIVAN.Diagnostics.Result;
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Diagnostics.Command
{
    [DeviceCommand(true)]
    public class BatteryLevelCommand : IDiagnosticCommand
    {
        private const int batteryLevelDataDictionaryIndex = 10;

        public async Task<List<IResult>> Execute(LmbrApiConsumer consumer, string deviceID, CancellationToken token = default)
        {
            List<IResult> results = new List<IResult>();
            LMBResponse<DataDictionary> dd = null;
            int attempts = 3;
            while (dd == null && attempts > 0)
            {
                dd = await consumer.GetDeviceData(batteryLevelDataDictionaryIndex, deviceID, token).ConfigureAwait(false);
                attempts--;
            }
            // Three outcomes: if entry 10 is present, its value is used; data without entry 10
            // gives a text containing ERROR, which BatteryLevelData.IsErrorResult detects; no data
            // gives the first API error, or Empty Response if every attempt returned null.
            if (dd?.data != null && dd.data.Exists(d => d.ContainsValue(batteryLevelDataDictionaryIndex.ToString())))
                results.Add(new BatteryLevelData(deviceID, dd.data.GetEntryByIndex(batteryLevelDataDictionaryIndex.ToString()).Value));
            else if (dd?.data != null)
                results.Add(new BatteryLevelData(deviceID, "ERROR non battery device"));
            else
                results.Add(new BatteryLevelData(deviceID, (dd?.errors[0]) ?? "Empty Response"));
            return results;
        }
    }
}
