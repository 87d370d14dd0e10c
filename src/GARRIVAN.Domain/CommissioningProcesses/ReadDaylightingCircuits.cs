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
    /// Reads Daylighting circuits from LMLS-500 and LMLS-600.
    /// </summary>
    public class ReadDaylightingCircuits : ICommissioningProcess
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
        public ReadDaylightingCircuits(Device device, DaylightingZone zone, GARRIVAN.Irb.IIrbConnection connection, uint sourceSerialNumber = 0xFF20_0011)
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
                IrbFunctionCodeEnum.GetParam,
                IrbSFC.DaylightingCircuits
                );

            // Zone ids are 1-based in the model and 0-based on the bus, so zone 1 is requested as
            // byte 0.
            message.Payload.Add((byte)(this.zone.ZoneId - 1));

            progress?.Report(ProgressMessage.Reading(IrbSFC.DaylightingCircuits, this.device));

            var response = await this.connection.SendRequest(message.ToMessage(), token);

            // If no response exit.
            if (response == IrbMessage.NullMessage)
            {
                return false;
            }

            // Eighteen bytes are needed: byte 1 is the zone, and bytes 2 through 17 are two load
            // tables of eight bytes each.
            if (response.PayloadLength < 18)
            {
                return false;
            }

            // Check which zone this message is intended for
            if (response.Payload[1] != this.zone.ZoneId - 1)
            {
                return false;
            }

            var parser = new ParseDaylightingCircuits(this.device);

            return parser.Parse(response, progress);
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return $"Read Daylighting Circuits - Zone {this.zone.ZoneId}";
        }
    }
}
