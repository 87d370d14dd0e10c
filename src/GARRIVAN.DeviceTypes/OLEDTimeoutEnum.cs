/*
 * Timeout as an int index from 1 to 9, not a count of seconds: 1 to 5 step by 10 seconds, 6 to 8
 * are 1, 5 and 10 minutes, and 9 is Forever.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum OLEDTimeoutEnum : int
{
    [Description("10 Seconds")]
    TenSeconds = 1,

    [Description("20 Seconds")]
    TwentySeconds = 2,

    [Description("30 Seconds")]
    ThirtySeconds = 3,

    [Description("40 Seconds")]
    FortySeconds = 4,

    [Description("50 Seconds")]
    FiftySeconds = 5,

    [Description("1 Minute")]
    OneMinute = 6,

    [Description("5 Minutes")]
    FiveMinutes = 7,

    [Description("10 Minutes")]
    TenMinutes = 8,

    [Description("Forever")]
    Forever = 9
}; 
