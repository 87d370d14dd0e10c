using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Values are sparse (no 0, 3, 5-8) and appear to share numbering with ButtonModeEnum, e.g. Toggle
/// is 4 in both.
/// </summary>
public enum ButtonModeShadeEnum : byte
{
    /// <summary>
    /// Open
    /// </summary>
    [Description("Open")]
    Open = 1,

    /// <summary>
    /// Close
    /// </summary>
    [Description("Close")]
    Close = 2,

    /// <summary>
    /// Toggle
    /// </summary>
    [Description("Toggle")]
    ToggleDim = 4,

    /// <summary>
    /// Go To Preset
    /// </summary>
    [Description("Goto Preset")]
    GotoPreset = 9,

    /// <summary>
    /// Open Preset
    /// </summary>
    [Description("Open Preset")]
    OpenPreset = 10,

    [Description("Stop")]
    Stop = 3
};
