/*
 * Numbers device classes, with Description text for display; values are not contiguous and are not
 * declared in value order.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes.Enums
{
    public enum DeviceClassEnum
    {
        /// <summary>
        /// Unknown is 0, the default for an uninitialised field of this type.
        /// </summary>
        [Description("Unknown Device Class")] Unknown = 0,
        [Description("Switch")] Switch = 1,
        [Description("Occupancy Sensor")] OccupancySensor = 2,
        [Description("Daylighting Controller")] Daylighting = 3,
        [Description("Analog Photocell")] AnalogPhotocell = 4,
        [Description("Plug Load Controller")] PlugLoadController = 5,
        [Description("Room Controller")] RoomController = 6,
        [Description("Shade Controller")] ShadeController = 7,
        [Description("IR Transceiver")] IrTransceiver = 8,
        [Description("IR Remote")] IrRemote = 9,
        [Description("BAS Module")] BasModule = 10,
        [Description("Partition Module")] PartitionModule = 11,
        /// <summary>
        /// Values jump from 11 to 0x0F, and 0x0C is declared after 0x11, so value 12 sits out of
        /// order.
        /// </summary>
        [Description("Wall Mounted Sensor")] WallMountedSensor = 0x0F,
        [Description("Wireless IRB")] WirelessIRB = 0x10,
        [Description("Wireless Repeater")] WirelessRepeater = 0x11,
        [Description("Wireless Fixture Controller")] WirelessFixtureController = 0x0C,
        /// <summary>
        /// 50, 250 and 255 lie apart from the small class numbers.
        /// </summary>
        [Description("0-10v / Relay Panel")] RelayPanel = 50,
        [Description("Non-DLM Device")] NonDLMDevice = 250,
        [Description("Non-Reporting")] NonReporting = 255,
    }
}
