/*
 * Daylighting duration byte: 0 selects the light cycle, and 1 to 4 give that many hours.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum DaylightingDurationEnum : byte
{
    [Description("Light Cycle")]
    LightCycle = 0,

    [Description("1 Hour")]
    OneHour = 1,

    [Description("2 Hour")]
    TwoHour = 2,

    [Description("3 Hour")]
    ThreeHour = 3,

    [Description("4 Hour")]
    FourHour = 4
};
