/*
 * Override length choices; values 1 to 4 match the hour counts in their Descriptions, while 0 and
 * 255 are named cases.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum ScheduleOverrideEnum
    {
        [Description("Next Schedule")] NextSchedule = 0,
        [Description("1 Hour")] OneHour = 1,
        [Description("2 Hours")] TwoHours = 2,
        [Description("3 Hours")] ThreeHours = 3,
        [Description("4 Hours")] FourHours = 4,
        [Description("All Day")] AllDay = 255
    }
}
