/*
 * Byte switch modes 0x00 to 0x09 with Description text for display; Inactive is 0, the default.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum SwitchModeEnum : byte
    {
        [Description("Inactive")] Inactive = 0x00,
        [Description("Load Control")] LoadControl = 0x01,
        [Description("Normal/After Hours")] NormalAfterHours = 0x02,
        [Description("Shed Without Override")] LoadShedWithoutOverride = 0x03,
        [Description("Clean Switch")] CleanSwitch = 0x04,
        [Description("Force On")] ForceOn = 0x05,
        [Description("Force Off")] ForceOff = 0x06,
        [Description("Key Switch")] KeySwitch = 0x07,
        /// <summary>
        /// Shed With Override is 0x08, apart from Shed Without Override at 0x03, so the two shed
        /// modes are not adjacent in value.
        /// </summary>
        [Description("Shed With Override")] LoadShedWithOverride = 0x08,
        [Description("Shade Control")] ShadeInput = 0x09,
    }
}
