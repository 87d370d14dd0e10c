using System;
using System.Linq;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Parses the switched zone settings of an LMLS-500, in the layout SendDaylighting500Switched
    /// writes: zone, on setpoint in tenths (two bytes), off setpoint, on and off delays, multiplier.
    /// </summary>
    public class ParseDaylighting500Switched : IIrbParser
    {
        /// <summary>
        /// The target device.
        /// </summary>
        private readonly Device device;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="device">The target device.</param>
        public ParseDaylighting500Switched(Device device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
        }

        /// <inheritdoc/>
        public bool Parse(IrbMessage message, IProgress<string> progress)
        {
            if (message == IrbMessage.NullMessage || message.PayloadLength < 8)
            {
                return false;
            }

            // The 0-based zone byte on the bus is the 1-based zone id in the model; First throws
            // when the device has no such zone, as in ParseDaylightingCircuits.
            var zone = this.device.GetComponents<DaylightingLMLS500Zone>().First(z => z.ZoneId == message.Payload[1] + 1);

            zone.OnSetpointX10 = IrbArray.BytesToUShort(message, 2);
            zone.OffSetpoint = message.Payload[4];
            zone.OnSetpointDelay = message.Payload[5];
            zone.OffSetpointDelay = message.Payload[6];
            zone.SetpointELMultiplierX10 = message.Payload[7];

            return true;
        }
    }
}
