using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Zero is Full Override, so an unset byte means full override, not none.
/// </summary>
public enum DaylightingOverrideModeEnum : byte
{
    /// <summary>
    /// Full Override
    /// </summary>
    [Description("Full Override")]
    FullOverride = 0,

    /// <summary>
    /// No Override
    /// </summary>
    [Description("No Override")]
    NoOverride = 1,

    /// <summary>
    /// Scene Override
    /// </summary>
    [Description("Scene Override")]
    SceneOverride = 2
};
