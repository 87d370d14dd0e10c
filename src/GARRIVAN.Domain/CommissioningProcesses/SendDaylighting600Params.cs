/*
 * Writes the device's Daylighting600 settings back as a SetParam request and waits for an
 * acknowledgement. The 16 payload bytes follow the same field order that ParseDaylighting600Params
 * reads from index 1 onward, so the two must change together. The slots that the parser reads as
 * RawMaxElecLight600, RawMaxELCircuitBPercent and RawDaylightRatio are sent as 0xFF rather than as
 * component values. The byte the parser treats as optional is always included.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using Logging;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Sends Daylighting 600 params to LMDM-600.
    /// </summary>
    public class SendDaylighting600Params : ICommissioningProcess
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
        private readonly Daylighting600 daylighting600;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="device">The target device.</param>
        /// <param name="daylighting600">The daylighting 600 component.</param>
        /// <param name="connection">The connection.</param>
        /// <param name="sourceSerialNumber">The source serial number.</param>
        public SendDaylighting600Params(Device device, Daylighting600 daylighting600, GARRIVAN.Irb.IIrbConnection connection, uint sourceSerialNumber = 0xFF20_0011)
        {
            // The component is passed in separately and is not checked to belong to the device.
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.daylighting600 = daylighting600 ?? throw new ArgumentNullException(nameof(daylighting600));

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
            // A cancelled token reports the cancellation and then throws TaskCanceledException
            // rather than returning false.
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new TaskCanceledException();
            }

            var message = new IrbMessageBuilder(
                this.source,
                (this.device.Identity as IIrbDeviceIdentity).SerialNumber,
                IrbFunctionCodeEnum.SetParam,
                IrbSFC.Daylighting600Params
                );

            // Keys must be 1 to 256 to fit in one byte; key 1 goes out as 0.
            message.Payload.Add((byte)(this.daylighting600.SensorFailLoadKey - 1)); // Stored as 0-based, displayed as 1-based
            message.Payload.Add((byte)(this.daylighting600.ParamFailLoadKey - 1));

            // These three bytes sit where the parser reads RawMaxElecLight600 (two bytes) and
            // RawMaxELCircuitBPercent, so those values are never written from the component.
            message.Payload.Add(0xFF);
            message.Payload.Add(0xFF);
            message.Payload.Add(0xFF);

            message.Payload.Add(this.daylighting600.RecommThresh);
            message.Payload.Add(this.daylighting600.RecommTimeDelay);

            message.Payload.Add(this.daylighting600.DiagnosticFlags);

            message.Payload.Add(this.daylighting600.DimSetPtPercent);
            message.Payload.Add(this.daylighting600.OnSetPtPercent);

            // These two bytes fill the slots that the parser reads as RawDaylightRatio.
            message.Payload.Add(0xFF);
            message.Payload.Add(0xFF);

            message.Payload.Add(this.daylighting600.LoopCorrThreshAbs);
            message.Payload.Add(this.daylighting600.LoopCorrThreshRel);
            // The flag is encoded as exactly 1 or 0, though the parser accepts any non-zero byte
            // as true.
            message.Payload.Add((byte)(this.daylighting600.IsOpenLoopOnly ? 0x01 : 0x00));
            // This byte is sent on every call, although the parser reads it only when a reply is
            // longer than 16 bytes.
            message.Payload.Add(this.daylighting600.ParamFailThreshPer);

            progress?.Report(ProgressMessage.Sending(IrbSFC.Daylighting600Params, this.device));

            // Returns false after logging when no acknowledgement arrives. The component's values
            // are left as they were.
            if (!await this.connection.SendWaitForAck(message.ToMessage(), token))
            {
                Logger.Log(LogType.Error, ProgressMessage.FailedSending(IrbSFC.Daylighting600Params, this.device));
                return false;
            }

            return true;
        }
    }
}
