using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Sends Daylighting autocalibration message.
    /// </summary>
    public class SendDaylightingAutoCalibrate : ICommissioningProcess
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
        /// Default constructor.
        /// </summary>
        /// <param name="device">The target device.</param>
        /// <param name="connection">The connection.</param>
        /// <param name="sourceSerialNumber">The source serial number.</param>
        public SendDaylightingAutoCalibrate(Device device, GARRIVAN.Irb.IIrbConnection connection, uint sourceSerialNumber = 0xFF20_0011)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));

            // Construction fails for LMLS-500 so an unsupported calibration request never reaches
            // the bus.
            if (device.DeviceType == GARRIVAN.DeviceTypes.Enums.DeviceTypeEnum.LMLS_500)
            {
                throw new ArgumentException("LMLS-500 does not support autocalibration.");
            }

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

            // This message has no function code argument; the function is chosen by the payload
            // byte that follows.
            var message = new IrbMessageBuilder(
                this.source,
                (this.device.Identity as IIrbDeviceIdentity).SerialNumber,
                IrbFunctionCodeEnum.ExecuteFunction
                );

            // 0x07 selects the function to run on the device.
            message.Payload.Add(0x07);

            progress?.Report(ProgressMessage.Sending(IrbFunctionCodeEnum.ExecuteFunction, this.device));

            // Unlike the other steps, this uses Send rather than SendWaitForAck: the token is not
            // passed and a failure is not logged.
            return await this.connection.Send(message.ToMessage(), true);
        }
    }
}
