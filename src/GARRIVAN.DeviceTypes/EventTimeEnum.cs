using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// This is the "offset" shown in LumaCAD, where the user can adjust how early or late (specified in 10 minute increments) the GARRIVAN device is to calculate the specified astro event
/// </summary>
public enum EventTimeEnum : byte
{
    /// <summary>
    /// Codes start at 26, not zero, so an unset byte is not any named astro event.
    /// </summary>
    [Description("Sunrise")]
    Sunrise = 26,

    [Description("Morning")]
    Morning = 27,

    [Description("Mid Day")]
    Midday = 28,

    [Description("Evening")]
    Evening = 29,


    [Description("Sunset")]
    Sunset = 30,

    [Description("30 Minutes Before Sunset")]
    _30minsBeforeSunset = 31,

    [Description("30 Minutes After Sunset")]
    Plus30minsAfterSunset = 32,

    [Description("1 Hour After Sunset")]
    Plus1hrAfterSunset = 33,

    [Description("2 Hours After Sunset")]
    Plus2hrsAfterSunset = 34
};
