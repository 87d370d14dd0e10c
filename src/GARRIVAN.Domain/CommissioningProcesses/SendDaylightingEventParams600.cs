/*
 * Writes the daylighting event parameters held by a Daylighting and a Daylighting600 component to
 * one device over an IRB connection. Execute builds a Write message for the
 * DaylightingEventParams600 sub-function and fills the payload with the primary thresholds, then
 * the secondary ones. It then waits for an acknowledgement and returns true only when the device
 * acknowledges.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using Logging;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class SendDaylightingEventParams600 : ICommissioningProcess
    {
        private readonly Device device;
        private readonly IIrbConnection connection;
        private readonly Daylighting daylighting;
        private readonly Daylighting600 daylighting600;
        private readonly uint source;

        /// <summary>
        /// The components are passed in rather than looked up on the device, so the values sent
        /// come from whatever instances the caller supplies.
        /// </summary>
        public SendDaylightingEventParams600(Device device,
            Daylighting daylighting,
            Daylighting600 daylighting600,
            IIrbConnection connection,
            uint sourceSerialNumber = 0xFFFF1111u)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.daylighting = daylighting ?? throw new ArgumentNullException(nameof(daylighting));
            this.daylighting600 = daylighting600 ?? throw new ArgumentNullException(nameof(daylighting600));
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
                IrbSFC.DaylightingEventParams600);

            // Four zero bytes lead the payload. The 2+1+2+1 bytes of settings follow in the order
            // ParseDaylightingEventParams600 reads them, for 10 bytes in total.
            builder.Payload.AddRange(new byte[] { 0, 0, 0, 0 });
            builder.Payload.AddRange(IrbArray.ToBytes(daylighting.MinimumCOVUpdateX10));
            builder.Payload.Add(daylighting.MinimumTimeUpdate);
            builder.Payload.AddRange(IrbArray.ToBytes(daylighting600.MinimumCOVUpdateX10Secondary));
            builder.Payload.Add(daylighting600.MinimumTimeUpdateSecondary);

            progress?.Report(ProgressMessage.Sending(IrbSFC.DaylightingEventParams600, device));
            var successfulSend = await connection.SendWaitForAck(builder.ToMessage(), token);
            // A missing acknowledgement is logged as an error and reported as false rather than
            // thrown.
            if (!successfulSend)
            {
                Logger.Log(LogType.Error, ProgressMessage.FailedSending(IrbSFC.DaylightingEventParams600, device), null, nameof(Execute));
                return false;
            }
            return true;
        }
    }
}
