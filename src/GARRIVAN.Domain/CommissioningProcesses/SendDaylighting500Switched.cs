/*
 * Writes one LMLS-500 zone's switched setpoints to the device as a SetParam request and waits for
 * an acknowledgement. The payload is built in a fixed order: the 0-based zone byte, then the on
 * setpoint, off setpoint, both delays and the multiplier. The device therefore reads each field by
 * its position. Execute returns true only when SendWaitForAck reports an acknowledgement.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using Logging;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Sends Daylighting 500 switched load table.
    /// </summary>
    public class SendDaylighting500Switched : ICommissioningProcess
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
        private readonly DaylightingLMLS500Zone zone;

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
        public SendDaylighting500Switched(Device device, DaylightingLMLS500Zone zone, GARRIVAN.Irb.IIrbConnection connection, uint sourceSerialNumber = 0xFF20_0011)
        {
            // Null arguments fail here rather than later in Execute. The zone is not checked
            // against the device's components.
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
            // Cancellation is checked once, before anything is sent; after that, the token is
            // passed to the request itself.
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new TaskCanceledException();
            }

            // The device's Identity must implement IIrbDeviceIdentity. Otherwise the as-cast gives
            // null and reading SerialNumber throws.
            var message = new IrbMessageBuilder(
                this.source,
                (this.device.Identity as IIrbDeviceIdentity).SerialNumber,
                IrbFunctionCodeEnum.SetParam,
                IrbSFC.Daylighting500Switched
                );

            // ZoneId is 1-based in the component and 0-based in the message, so zone 1 is sent as
            // byte 0.
            message.Payload.Add((byte)(this.zone.ZoneId - 1));

            // IrbArray.ToBytes decides how many bytes this value takes, and that width shifts the
            // position of every later field.
            message.Payload.AddRange(IrbArray.ToBytes(this.zone.OnSetpointX10));
            // OffSetpoint is narrowed to a single byte by the cast.
            message.Payload.Add((byte)this.zone.OffSetpoint);
            message.Payload.Add(this.zone.OnSetpointDelay);
            message.Payload.Add(this.zone.OffSetpointDelay);
            message.Payload.Add(this.zone.SetpointELMultiplierX10);

            progress?.Report(ProgressMessage.Sending(IrbSFC.Daylighting500Switched, this.device));

            // A missing acknowledgement is logged as an error and reported as false, and there is
            // no retry here.
            if (!await this.connection.SendWaitForAck(message.ToMessage(), token))
            {
                Logger.Log(LogType.Error, ProgressMessage.FailedSending(IrbSFC.Daylighting500Switched, this.device));
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // The zone number is included so that per-zone instances have different text.
            return $"Send Daylighting 500 Switched - Zone {this.zone.ZoneId}";
        }
    }
}
