using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// This enum indicates whether the event uses astro time or custom time
/// </summary>
public enum EventTypeEnum : byte
{
    /// <summary>
    /// Zero means astro time, so an unset byte selects astro.
    /// </summary>
    [Description("Astro")]
    Astro = 0,

    [Description("Custom")]
    Custom = 1,

    [Description("CCT")]
    CCT = 2,
};
