using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;
using GARRIVAN.Domain.Components.DeviceComponents;
using Logging;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Reads Daylighting Event Params.
    /// </summary>
    public class ReadDaylightingEventParams : ICommissioningProcess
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
        public ReadDaylightingEventParams(Device device, GARRIVAN.Irb.IIrbConnection connection, uint sourceSerialNumber = 0xFF20_0011)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));

            // The parser takes the first Daylighting component without checking for one, so its
            // presence is enforced here.
            if (!device.GetComponents<Daylighting>().Any())
            {
                throw new ArgumentException("Daylighting component is missing");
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

            var message = new IrbMessageBuilder(
                this.source,
                (this.device.Identity as IIrbDeviceIdentity).SerialNumber,
                 IrbFunctionCodeEnum.GetParam,
                 IrbSFC.DaylightingEventParams
                );

            progress?.Report(ProgressMessage.Reading(IrbSFC.DaylightingEventParams, this.device));

            // The response is not checked here; the parser rejects any reply shorter than 8
            // payload bytes.
            var response = await this.connection.SendRequest(message.ToMessage(), token);

            var parser = new ParseDaylightingEventParams(this.device);

            return parser.Parse(response, progress);
        }
    }
}
