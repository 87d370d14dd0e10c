/*
 * Copies one daylighting event parameter reply into the device's first Daylighting component. It
 * reads three two-byte values and one single byte at fixed offsets.
 */
using System;
using System.Linq;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Parses daylighting event params from LIMITED and PLUS.
    /// </summary>
    public class ParseDaylightingEventParams : IIrbParser
    {
        /// <summary>
        /// The target device.
        /// </summary>
        private readonly Device device;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="device">The target device.</param>
        public ParseDaylightingEventParams(Device device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
        }

        /// <inheritdoc/>
        public bool Parse(IrbMessage message, IProgress<string> progress)
        {
            // The fields span indexes 1 to 7, so a shorter payload is rejected and the component
            // is left as it was.
            if (message.PayloadLength < 8)
            {
                return false;
            }

            // First throws if the device has no Daylighting component.
            var daylighting = this.device.GetComponents<Daylighting>().First();

            // Each two-byte value takes two indexes, 1-2, 3-4 and 5-6, and index 0 is not read.
            daylighting.CalibrationFactor = IrbArray.BytesToUShort(message, 1);
            daylighting.CalibrationFactor2 = IrbArray.BytesToUShort(message, 3);
            daylighting.MinimumCOVUpdateX10 = IrbArray.BytesToUShort(message, 5);
            daylighting.MinimumTimeUpdate = message.Payload[7];

            return true;
        }
    }
}
