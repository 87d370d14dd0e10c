using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Backed by a byte; a default of zero gives Normal.
/// </summary>
public enum ControlModeEnum : byte
{
    /// <summary>
    /// Normal
    /// </summary>
    [Description("Normal")]
    Normal = 0,

    /// <summary>
    /// Test
    /// </summary>
    [Description("Test")]
    Test = 1,

    /// <summary>
    /// Demo
    /// </summary>
    [Description("Demo")]
    Demo = 2,

    [Description("Disabled")]
    Disabled = 3
};
