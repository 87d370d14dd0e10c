/*
 * Returns four fixed history rows for any consumer or device, without any API call.
 */
using GARRIVAN.Diagnostics.Result;
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Diagnostics.Command
{
    [DeviceCommand(true)]
    public class HistoryDataCommand : IDiagnosticCommand
    {
        /// <summary>
        /// Built once per command instance, so the timestamps are the construction time and every
        /// Execute call returns this same list object.
        /// </summary>
        private List<IResult> list = new List<IResult>()
        {
            new HistoryData(DateTime.Now.ToString(), "12345678", "LMSW-605", "Usage", "Button 3 Pressed"),
            new HistoryData(DateTime.Now.ToString(), "12345679", "LMRC-611", "Error", "Power Lost"),
            new HistoryData(DateTime.Now.ToString(), "12345453", "LMPC-600", "Usage", "Motion Detected"),
            new HistoryData(DateTime.Now.ToString(), "12341235", "LMDL-600", "Error", "Low Signal Strength")
        };

        public Task<List<IResult>> Execute(LmbrApiConsumer consumer, string deviceID, CancellationToken token = default)
        {
            return Task.FromResult(list);
        }
    }
}
