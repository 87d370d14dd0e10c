using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Only 0 and 1 have a defined meaning per the summaries.
/// </summary>
public enum LoadDaylightingModeEnum : byte
{
    /// <summary>
    /// Ignores daylighting
    /// </summary>
    [Description("Ignore")]
    Ignore = 0,

    /// <summary>
    /// Follows daylighting
    /// </summary>
    [Description("Follow")]
    Follow = 1,

    /// <summary>
    /// Unknown how this is supposed to behave. Do not use.
    /// </summary>
    [Description("Allow Override")]
    AllowOverride = 2
};
