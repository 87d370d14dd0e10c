using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Each member's numeric value is the byte stored for the control type, so changing a value changes
/// what is sent or read.
/// </summary>
public enum ButtonControlTypeEnum : byte
{
    /// <summary>
    /// Load.
    ///
    /// Hex Value = 0x00
    /// </summary>
    [Description("Load")]
    Load = 0,

    /// <summary>
    /// Scene.
    ///
    /// Hex Value = 0x01
    /// </summary>
    [Description("Scene")]
    Scene = 1,

    /// <summary>
    /// Group / Tag.
    ///
    /// Hex Value = 0x02
    /// </summary>
    [Description("Group Tag")]
    GroupTag = 2
};
