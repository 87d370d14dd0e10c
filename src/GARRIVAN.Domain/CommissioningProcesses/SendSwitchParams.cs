/*
 * Writes a switch's LED settings as a six-byte SetValue message built from the device's first
 * Switch component and waits for an acknowledgement. Only OnLEDLevel, IsOffLEDLit and
 * IsFollowKeyLock are sent. The buzzer byte and the last two bytes are always zero, so
 * IsLocalLockEnabled is not written. A missing acknowledgement is logged, not reported to
 * progress.
 */
using GARRIVAN.DeviceTypes;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using Logging;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class SendSwitchParams : ICommissioningProcess
    {
        private readonly Device device;
        private readonly IIrbConnection connection;
        private readonly Switch switchComponent;
        private readonly uint source;

        public SendSwitchParams(Device device, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.source = sourceSerialNumber;
            // A device without a Switch fails here, after device and connection have been checked.
            this.switchComponent = device.GetComponents<Switch>().FirstOrDefault() ?? throw new ArgumentException("SwitchComponent is missing");
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report("This task has been cancelled.");

                throw new TaskCanceledException();
            }

            progress?.Report(ProgressMessage.Sending(IrbSFC.SwitchLEDNightLight, device));

            var builder = new IrbMessageBuilder(source, ((IIrbDeviceIdentity)device.Identity).SerialNumber, IrbFunctionCodeEnum.SetValue, IrbSFC.SwitchLEDNightLight);
            builder.Payload.Add((byte)switchComponent.OnLEDLevel);  // On LED activation as a night light
            builder.Payload.Add((byte)(switchComponent.IsOffLEDLit ? 1 : 0));
            builder.Payload.Add((byte)(switchComponent.IsFollowKeyLock ? 1 : 0));
            // Payload positions run from 0 to 5; ParseSwitchParams reads the same three settings
            // one index later.
            builder.Payload.Add(0); //Buzzer
            builder.Payload.Add(0); //Unused
            builder.Payload.Add(0); //Unused

            var ack = await connection.SendWaitForAck(builder.ToMessage(), token);

            if (!ack)
            {
                // The log line rebuilds the message from the builder to show its sub-function code
                // and contents.
                Logger.Log(LogType.Error, $"Failed sending {builder.ToMessage().SubFunctionCode.ToDescription()} to device {device.Identity.Name} {device.Identity.DisplayID}: {builder.ToMessage()}");

                return false;
            }

            return true;
        }
    }
}
