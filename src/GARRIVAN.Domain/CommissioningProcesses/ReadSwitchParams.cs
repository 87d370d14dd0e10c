/*
 * Reads a switch's LED and night light settings with a GetValue request and passes the reply to
 * ParseSwitchParams, whose result becomes Execute's result. The constructor insists on a Switch
 * component so the parser's lookup succeeds.
 */
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class ReadSwitchParams : ICommissioningProcess
    {
        private readonly Device device;
        private readonly IIrbConnection connection;
        private readonly uint source;

        public ReadSwitchParams(Device device, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.source = sourceSerialNumber;

            if (!device.GetComponents<GARRIVAN.Domain.Components.DeviceComponents.Switch>().Any())
            {
                throw new ArgumentException("SwitchComponent is missing");
            }
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            var sfc = IrbSFC.SwitchLEDNightLight;
            // The request is built before the cancellation check and carries no payload bytes; the
            // cast to IIrbDeviceIdentity throws for other identity types.
            var reqMsg = new IrbMessageBuilder(source, ((IIrbDeviceIdentity)device.Identity).SerialNumber, IrbFunctionCodeEnum.GetValue, sfc);

            if (token.IsCancellationRequested)
            {
                // Cancellation reports a literal text instead of ProgressMessage.Canceled, then
                // throws.
                progress?.Report("This task has been canceled.");

                throw new TaskCanceledException();
            }

            progress?.Report(ProgressMessage.Reading(sfc, device));

            var replyMessage = await connection.SendRequest(reqMsg.ToMessage(), token);

            // A missing or short reply makes the parser return false without reporting progress.
            return new ParseSwitchParams(device).Parse(replyMessage, progress);
        }
    }
}
