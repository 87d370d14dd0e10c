/*
 * Byte switch wiring kinds 0 to 4; Inactive is 0 and each Description names the wire count and
 * switch type.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum SwitchWiringEnum : byte
    {
        [Description("Inactive")] Inactive = 0,
        [Description("2-Wire Maintained")] TwoWireMaintained = 1,
        [Description("2-Wire Momentary")] TwoWireMomentary = 2,
        [Description("2-Wire Occupancy Sensor")] TwoWireOccSensor = 3,
        [Description("3-Wire Rocker/Dimmer")] ThreeWireRockerDimmer = 4

    }
}
