/*
 * Reads the general daylighting settings of one device over an IRB connection into its Daylighting
 * component. ReadDaylightingParams checks that the component exists, then Execute sends an
 * IdentifyRead request for the DaylightingParams sub-function. It passes the reply to
 * ParseDaylightingParams, and the parser's boolean result becomes Execute's result.
 */
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.DeviceTypes;
using GARRIVAN.Irb;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class ReadDaylightingParams : ICommissioningProcess
    {
        private readonly Device device;
        private readonly IIrbConnection connection;
        private readonly uint source;

        /// <summary>
        /// Rejects a device with no Daylighting component so that the parser's First() call has
        /// something to return.
        /// </summary>
        public ReadDaylightingParams(Device device, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111u)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));

            // check if components are present
            if (!device.GetComponents<Daylighting>().Any())
                throw new ArgumentException($"{nameof(Daylighting)} component is missing");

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
                IrbFunctionCodeEnum.IdentifyRead,
                IrbSFC.DaylightingParams);

            progress?.Report(ProgressMessage.Reading(IrbSFC.DaylightingParams, device));
            var message = await connection.SendRequest(builder.ToMessage(), token);
            return new ParseDaylightingParams(device).Parse(message, progress);
        }
    }

    public class ParseDaylightingParams : IIrbParser
    {
        private readonly Device device;

        public ParseDaylightingParams(Device device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
        }

        public bool Parse(IrbMessage message, IProgress<string> progress)
        {
            // Settings are read from payload indices 5 through 10, so 11 bytes are required; a
            // shorter reply returns false without touching the component.
            if (message.PayloadLength < 11)
                return false;

            var daylighting = device.GetComponents<Daylighting>().First();
            daylighting.IsHoldOff = message.Payload[5] != 0;
            // The raw byte is cast to ControlModeEnum without a range check, so a byte with no
            // matching enum member is stored as is.
            daylighting.ControlMode = (ControlModeEnum)message.Payload[6];
            daylighting.IsOverrideAllowed = message.Payload[7] != 0;
            daylighting.OverrideTimeout = message.Payload[8];
            daylighting.ZoneCount = message.Payload[9];
            daylighting.CanSceneDisable = message.Payload[10] != 0;

            // The byte at index 11 is optional: a reply of 12 or more bytes sets
            // IsFollowAfterHours, while an 11-byte reply leaves its current value.
            if (message.PayloadLength > 11)
            {
                // Inverted mapping: a zero byte sets true and any other value sets false.
                daylighting.IsFollowAfterHours = message.Payload[11] == 0;
            }
            return true;
        }
    }
}
