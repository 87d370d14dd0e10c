using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// The trailing comma is allowed in C#; value 0 is the switched mode.
/// </summary>
public enum DaylightingModeEnum : byte
{
    /// <summary>
    /// Switch On / Off
    /// </summary>
    [Description("Switched")]
    OnOff = 0,

    /// <summary>
    /// Bi-Level
    /// </summary>
    [Description("Bi-level")]
    BiLevel = 1,

    /// <summary>
    /// Tri-Level
    /// </summary>
    [Description("Tri-level")]
    TriLevel = 2,

    /// <summary>
    /// Dimming
    /// </summary>
    [Description("Dimming")]
    Dimming = 3,
};
