using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using Logging;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Sends daylighting event params from LIMITED and PLUS.
    /// </summary>
    public class SendDaylightingEventParams : ICommissioningProcess
    {
        /// <summary>
        /// The target device.
        /// </summary>
        private readonly Device device;

        /// <summary>
        /// The connection.
        /// </summary>
        private readonly GARRIVAN.Irb.IIrbConnection connection;

        /// <summary>
        /// The source serial number.
        /// </summary>
        private readonly uint source;

        /// <summary>
        /// The daylighting component.
        /// </summary>
        private readonly Daylighting daylighting;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="device">The target device.</param>
        /// <param name="daylighting">The daylighting component.</param>
        /// <param name="connection">The connection.</param>
        /// <param name="sourceSerialNumber">The source serial number.</param>
        public SendDaylightingEventParams(Device device, Daylighting daylighting, GARRIVAN.Irb.IIrbConnection connection, uint sourceSerialNumber = 0xFF20_0011)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.daylighting = daylighting ?? throw new ArgumentNullException(nameof(daylighting));

            this.source = sourceSerialNumber;
        }

        /// <summary>
        /// Executes the process.
        /// </summary>
        /// <param name="progress">The progress reporter.</param>
        /// <param name="token">The cancellation token.</param>
        public async Task<bool> Execute(
            IProgress<string> progress,
            CancellationToken token
            )
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new TaskCanceledException();
            }

            var message = new IrbMessageBuilder(
                this.source,
                (this.device.Identity as IIrbDeviceIdentity).SerialNumber,
                IrbFunctionCodeEnum.SetParam,
                IrbSFC.DaylightingEventParams
                );

            // The layout matches the parser: three two-byte values and then one byte, followed by
            // three zero bytes, for 10 bytes in all.
            message.Payload.AddRange(IrbArray.ToBytes(this.daylighting.CalibrationFactor));
            message.Payload.AddRange(IrbArray.ToBytes(this.daylighting.CalibrationFactor2));
            message.Payload.AddRange(IrbArray.ToBytes(this.daylighting.MinimumCOVUpdateX10));
            message.Payload.Add(this.daylighting.MinimumTimeUpdate);
            message.Payload.AddRange(new byte[2]);
            message.Payload.Add(0x00); // Reserved

            progress?.Report(ProgressMessage.Sending(IrbSFC.DaylightingEventParams, this.device));

            // A missing acknowledgement is logged and reported as false, not thrown.
            if (!await this.connection.SendWaitForAck(message.ToMessage(), token))
            {
                Logger.Log(LogType.Error, ProgressMessage.FailedSending(IrbSFC.DaylightingEventParams, this.device));
                return false;
            }

            return true;
        }
    }
}
