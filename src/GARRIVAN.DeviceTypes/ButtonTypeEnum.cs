using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Values are sparse byte codes, e.g. Network is 29 (0x1D) and Load is 255 (0xFF); keep them as
/// they stand. Two members carry the same Scene summary but differ in value.
/// </summary>
public enum ButtonTypeEnum : byte
{
    /// <summary>
    /// Button And Scene.
    ///
    /// Hex Value = 0x01
    /// </summary>
    [Description("Scene")]
    Scene = 1,

    /// <summary>
    /// Button And Shade.
    ///
    /// Hex Value = 0x02
    /// </summary>
    [Description("Shade")]
    Shade = 2,

    /// <summary>
    /// Button Or Scene For LM NWK.
    ///
    /// Hex Value = 0x1D
    /// </summary>
    [Description("Network")]
    Network = 29,

    /// <summary>
    /// Button And CCT Control.
    ///
    /// Hex Value = 0x64
    /// </summary>
    [Description("CCT")]
    CCT = 100,

    /// <summary>
    /// Button And Scene.
    ///
    /// Hex Value = 0xF0
    /// </summary>
    [Description("Scene Cycle")]
    SceneCycle = 240,

    /// <summary>
    /// Button And Load.
    ///
    /// Hex Value = 0xFF
    /// </summary>
    [Description("Load")]
    Load = 255,

    [Description("Disable")]
    Disable = 0,

    [Description("Momentary")]
    Momentary = 3,

    [Description("Momentary Ramp")]
    MomentaryRamp = 4,

    [Description("Atomic Toggle Request")]
    Atomic_Toggle_Request = 5,

    [Description("Group Button")]
    GroupButton = 6,

    [Description("Virtual")]
    Virtual = 7,

    [Description("Not Visible")]
    NOT_VISIBLE = 254
};
