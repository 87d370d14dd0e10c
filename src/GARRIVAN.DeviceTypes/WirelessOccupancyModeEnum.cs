/*
 * Occupancy mode: 0 for normal hours, 1 for after hours.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum WirelessOccupancyModeEnum
    {
        [Description("Normal Hours")] NormalHours = 0x00,
        [Description("After Hours")] AfterHours = 0x01,
    }
}
