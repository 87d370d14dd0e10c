/*
 * Sixteen byte-valued priority levels, 0x01 to 0x10, plus Unknown at 255; each Description gives
 * the level number and its use.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum PriorityLevelEnum : byte
    {
        /// <summary>
        /// Unknown is listed first but is 255; no member has 0, so a default-initialised field
        /// holds an unnamed value.
        /// </summary>
        [Description("Unknown")] Level_Unknown = 255,
        [Description("1 Manual Life Safety")] Level_01_ManualLifeSafety = 0x01,
        [Description("2 Force On")] Level_02_ForceOn = 0x02,
        [Description("3 Force Off")] Level_03_ForceOff = 0x03,
        /// <summary>
        /// Members named without a purpose are marked Unused in their Description.
        /// </summary>
        [Description("4 Unused")] Level_04 = 0x04,
        [Description("5 Shed")] Level_05_Shed = 0x05,
        [Description("6 Grace")] Level_06_Grace = 0x06,
        [Description("7 Daylighting")] Level_07_Daylighting = 0x07,
        [Description("8 Manual Override")] Level_08_Override = 0x08,
        [Description("9 Unused")] Level_09 = 0x09,
        [Description("10 Common Area")] Level_10_Common = 0x0A,
        [Description("11 Unused")] Level_11 = 0x0B,
        [Description("12 Unused")] Level_12 = 0x0C,
        [Description("13 Clean")] Level_13_Clean = 0x0D,
        [Description("14 Unused")] Level_14 = 0x0E,
        [Description("15 Unused")] Level_15 = 0x0F,
        [Description("16 Unused")] Level_16 = 0x10,

    }
}
