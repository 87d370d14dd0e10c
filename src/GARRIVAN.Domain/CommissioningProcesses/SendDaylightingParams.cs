/*
 * Writes the general daylighting settings from a Daylighting component to one device over an IRB
 * connection. Execute throws TaskCanceledException if the token is already cancelled. Otherwise it
 * builds a Write message for the DaylightingParams sub-function and returns whether the device
 * acknowledged it, logging an error when it did not.
 */
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.DeviceTypes;
using GARRIVAN.Irb;
using Logging;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class SendDaylightingParams : ICommissioningProcess
    {
        private readonly Device device;
        private readonly IIrbConnection connection;
        private readonly Daylighting daylighting;
        private readonly uint source;

        public SendDaylightingParams(Device device, Daylighting daylighting, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111u)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.daylighting = daylighting ?? throw new ArgumentNullException(nameof(daylighting));
            this.source = sourceSerialNumber;
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new TaskCanceledException();
            }
            var builder = new IrbMessageBuilder(source,
                (device.Identity as IIrbDeviceIdentity).SerialNumber,
                IrbFunctionCodeEnum.Write,
                IrbSFC.DaylightingParams);

            // Four 0xFF bytes lead the payload; the six settings that follow make it 10 bytes
            // long.
            builder.Payload.AddRange(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF });
            // Booleans are converted with IrbMessage.Bool2Byte. The order (hold-off, control mode,
            // override allowed, override timeout, zone count, scene disable) matches the order
            // ParseDaylightingParams reads them.
            builder.Payload.Add(IrbMessage.Bool2Byte(daylighting.IsHoldOff));
            builder.Payload.Add((byte)daylighting.ControlMode);
            builder.Payload.Add(IrbMessage.Bool2Byte(daylighting.IsOverrideAllowed));
            builder.Payload.Add(daylighting.OverrideTimeout);
            builder.Payload.Add(daylighting.ZoneCount);
            builder.Payload.Add(IrbMessage.Bool2Byte(daylighting.CanSceneDisable));

            progress?.Report(ProgressMessage.Sending(IrbSFC.DaylightingParams, device));
            // The token is passed to SendWaitForAck, so cancellation during the wait is left to
            // that call.
            var successfulSend = await connection.SendWaitForAck(builder.ToMessage(), token);
            if (!successfulSend)
            {
                Logger.Log(LogType.Error, ProgressMessage.FailedSending(IrbSFC.DaylightingParams, device), null, nameof(Execute));
                return false;
            }
            return true;
        }
    }
}
