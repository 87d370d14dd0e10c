using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using Logging;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Reads Daylighting 600 params from LMDM-600.
    /// </summary>
    public class ReadDaylighting600Params : ICommissioningProcess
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
        public ReadDaylighting600Params(Device device, GARRIVAN.Irb.IIrbConnection connection, uint sourceSerialNumber = 0xFF20_0011)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));

            // The parser takes the first Daylighting600 component without checking for one, so its
            // presence is enforced here at construction.
            if (!device.GetComponents<Daylighting600>().Any())
            {
                throw new ArgumentException("Daylighting600 component is missing");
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

            // A GetParam request with this function code carries no payload; the device answers
            // with the whole parameter block.
            var message = new IrbMessageBuilder(
                this.source,
                (this.device.Identity as IIrbDeviceIdentity).SerialNumber,
                 IrbFunctionCodeEnum.GetParam,
                 IrbSFC.Daylighting600Params
                );

            progress?.Report(ProgressMessage.Reading(IrbSFC.Daylighting600Params, this.device));

            // The response goes to the parser unchecked; the parser rejects it when it is shorter
            // than 16 payload bytes.
            var response = await this.connection.SendRequest(message.ToMessage(), token);

            var parser = new ParseDaylighting600Params(this.device);

            // The parser writes straight into the device's Daylighting600 component, so a
            // successful read replaces the values held in the model.
            return parser.Parse(response, progress);
        }
    }
}
