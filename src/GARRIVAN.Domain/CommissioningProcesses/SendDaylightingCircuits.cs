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
    /// Sends Daylighting circuits to LMLS-500 or LMLS-600.
    /// </summary>
    public class SendDaylightingCircuits : ICommissioningProcess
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
        /// The zone component.
        /// </summary>
        private readonly DaylightingZone zone;

        /// <summary>
        /// The source serial number.
        /// </summary>
        private readonly uint source;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="device">The target device.</param>
        /// <param name="zone">The target zone.</param>
        /// <param name="connection">The connection.</param>
        /// <param name="sourceSerialNumber">The source serial number.</param>
        public SendDaylightingCircuits(Device device, DaylightingZone zone, GARRIVAN.Irb.IIrbConnection connection, uint sourceSerialNumber = 0xFF20_0011)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.zone = zone ?? throw new ArgumentNullException(nameof(zone));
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
                IrbSFC.DaylightingCircuits
                );

            // The 0-based zone byte comes first, then table A and then table B, eight bytes each,
            // for a 17-byte payload.
            message.Payload.Add((byte)(this.zone.ZoneId - 1));

            message.Payload.AddRange(IrbArray.ToArray(this.zone.LoadTableA, 8));
            message.Payload.AddRange(IrbArray.ToArray(this.zone.LoadTableB, 8));

            progress?.Report(ProgressMessage.Sending(IrbSFC.DaylightingCircuits, this.device));

            // A missing acknowledgement is logged and reported as false, not thrown.
            if (!await this.connection.SendWaitForAck(message.ToMessage(), token))
            {
                Logger.Log(LogType.Error, ProgressMessage.FailedSending(IrbSFC.DaylightingCircuits, this.device));
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return $"Send Daylighting Circuits - Zone {this.zone.ZoneId}";
        }
    }
}
