/*
 * Copies one daylighting parameter reply from a device into the device's first Daylighting600
 * component. The payload is read by fixed byte offsets from index 1 onward. Replies shorter than
 * 16 bytes are rejected before anything is changed, and a seventeenth byte is read only when it is
 * present.
 */
using System;
using System.Linq;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Parses daylighting 600 params from LMDM-600.
    /// </summary>
    public class ParseDaylighting600Params : IIrbParser
    {
        /// <summary>
        /// The target device.
        /// </summary>
        private readonly Device device;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="device">The target device.</param>
        public ParseDaylighting600Params(Device device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
        }

        /// <inheritdoc/>
        public bool Parse(IrbMessage message, IProgress<string> progress)
        {
            // Indexes 1 to 15 are read below, so 16 bytes is the smallest usable payload.
            // Returning false here leaves the component unchanged.
            if (message.PayloadLength < 16)
            {
                return false;
            }

            // First throws if the device has no Daylighting600 component.
            var daylighting600 = this.device.GetComponents<Daylighting600>().First();

            // For example, a payload byte of 0 becomes key 1.
            daylighting600.SensorFailLoadKey = message.Payload[1] + 1; // Stored as 0-based, displayed as 1-based
            daylighting600.ParamFailLoadKey = message.Payload[2] + 1;

            // This is a two-byte value from indexes 3 and 4; the next field starts at 5.
            daylighting600.RawMaxElecLight600 = IrbArray.BytesToUShort(message, 3);
            daylighting600.RawMaxELCircuitBPercent = message.Payload[5];

            daylighting600.RecommThresh = message.Payload[6];
            daylighting600.RecommTimeDelay = message.Payload[7];

            daylighting600.DiagnosticFlags = message.Payload[8];

            daylighting600.DimSetPtPercent = message.Payload[9];
            daylighting600.OnSetPtPercent = message.Payload[10];

            daylighting600.RawDaylightRatio = IrbArray.BytesToUShort(message, 11);

            daylighting600.LoopCorrThreshAbs = message.Payload[13];
            daylighting600.LoopCorrThreshRel = message.Payload[14];
            // Any non-zero byte counts as true, not only 1.
            daylighting600.IsOpenLoopOnly = message.Payload[15] == 0 ? false : true;

            // Only for later device firmwares
            if (message.PayloadLength > 16)
            {
                daylighting600.ParamFailThreshPer = message.Payload[16];
            }

            return true;
        }
    }
}
