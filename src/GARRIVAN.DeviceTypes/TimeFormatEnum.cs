/*
 * Byte clock format: 0 means 24-hour and 1 means 12-hour.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum TimeFormatEnum : byte
    {
        [Description("24-hr")] TwentyFourHour = 0,
        [Description("12-hr")] TwelveHour = 1
    }
}
