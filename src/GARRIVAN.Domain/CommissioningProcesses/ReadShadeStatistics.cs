/*
 * Asks one device for its shade statistics and hands the reply to ParseShadeStatistics, which
 * stores the travel time in the MCA component. The constructor checks that an MCA exists so the
 * parser's lookup has something to find. Execute checks cancellation, reports progress, sends a
 * GetValue request and returns the parser's result.
 */
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class ReadShadeStatistics : ICommissioningProcess
    {
        private readonly Device device;
        private readonly IIrbConnection connection;
        private readonly uint source;

        public ReadShadeStatistics(Device device, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));

            if (!device.GetComponents<MCA>().Any())
            {
                throw new ArgumentException("MCA component is missing");
            }

            this.source = sourceSerialNumber;
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);

                // Cancellation before sending is reported and then thrown, not returned as false.
                throw new TaskCanceledException();
            }

            var sfc = IrbSFC.ShadeStatistics;
            progress?.Report(ProgressMessage.Reading(sfc, device));

            // The device identity must be an IIrbDeviceIdentity; the cast throws otherwise.
            var builder = new IrbMessageBuilder(source, ((IIrbDeviceIdentity)device.Identity).SerialNumber, IrbFunctionCodeEnum.GetValue, sfc);
            // The request carries a single zero byte.
            builder.Payload.Add(0);
            var reply = await connection.SendRequest(builder.ToMessage(), token);

            return new ParseShadeStatistics(device).Parse(reply, progress);
        }
    }
}
