using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Value 5 is skipped; any value here is a stored byte, so renumbering breaks existing data.
/// </summary>
public enum ButtonModeEnum : byte
{
    /// <summary>
    /// Toggle
    /// </summary>
    [Description("Toggle")]
    ToggleTracking = 0,

    /// <summary>
    /// On Only
    /// </summary>
    [Description("On Only")]
    OnOnly = 1,

    /// <summary>
    /// Off Only
    /// </summary>
    [Description("Off Only")]
    OffOnly = 2,

    /// <summary>
    /// Toggle Non-Tracking
    /// </summary>
    [Description("Toggle Nontracking")]
    ToggleNonTracking = 3,

    /// <summary>
    /// Toggle Dim
    /// </summary>
    [Description("Toggle Dim")]
    ToggleDim = 4,

    /// <summary>
    /// Override
    /// </summary>
    [Description("Override")]
    Override = 6,

    /// <summary>
    /// Override / Resume
    /// </summary>
    [Description("Override/Resume")]
    OverrideResume = 7,

    [Description("Unassigned")]
    UNASSIGNED = 255
};
