/*
 * Fills the two load tables of one daylighting zone from a circuits reply. The zone is chosen by
 * the zone number that the reply itself carries.
 */
using System;
using System.Linq;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Parses daylighting circuits from LMLS-500 or LMLS-600.
    /// </summary>
    public class ParseDaylightingCircuits : IIrbParser
    {
        /// <summary>
        /// The target device.
        /// </summary>
        private readonly Device device;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="device">The target device.</param>
        public ParseDaylightingCircuits(Device device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
        }

        /// <inheritdoc/>
        public bool Parse(IrbMessage message, IProgress<string> progress)
        {
            // The zone byte and two eight-byte tables occupy indexes 1 to 17, hence the 18-byte
            // minimum.
            if (message == IrbMessage.NullMessage || message.PayloadLength < 18)
            {
                return false;
            }

            // The reply carries the zone as 0-based; for example, a byte of 2 selects ZoneId 3.
            var zone = message.Payload[1] + 1;

            // Throws if no DaylightingZone on the device has that ZoneId.
            var daylightingZone = this.device.GetComponents<DaylightingZone>().First(z => z.ZoneId == zone);

            // Table A is built from the eight bytes at indexes 2 to 9, and table B from the eight
            // bytes at 10 to 17.
            daylightingZone.LoadTableA = IrbArray.ToBitArray(message, 2, 8);
            daylightingZone.LoadTableB = IrbArray.ToBitArray(message, 10, 8);

            return true;
        }
    }
}
