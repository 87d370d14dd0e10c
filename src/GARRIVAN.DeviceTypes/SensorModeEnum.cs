/*
 * Byte sensor follow modes with Description text for display; values 0x00 to 0x06 are contiguous.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum SensorModeEnum : byte
    {
        /// <summary>
        /// Nothing is 0, so an unset field means no action.
        /// </summary>
        [Description("No Action")] Nothing = 0x00,
        [Description("Follow Off Only")] OffOnly = 0x01,
        [Description("Follow On Only")] OnOnly = 0x02,
        [Description("Follow On and Off")] OnAndOff = 0x03,
        /// <summary>
        /// Values 4 to 6 are follow modes with added timing, per their Descriptions.
        /// </summary>
        [Description("Follow On Only with Override Time Delay")] Follow_On_Only_Time_Delay = 0x04,
        [Description("Follow Off Only with Blink Warn Grace Time")] Follow_Off_Only_Blink_Time = 0x05,
        [Description("Follow On and Off with Blink Warn Grace Time")] Follow_On_Off_Blink_Time = 0x06,

    }
}
