using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;
/// <summary>
/// Zero selects the normal mode.
/// </summary>
public enum LMINOperatingModeEnum : byte
{
    /// <summary>
    /// Normal
    /// </summary>
    [Description("Normal")]
    Normal = 0,

    /// <summary>
    /// Partition
    /// </summary>
    [Description("Partition")]
    Partition = 1,

    /// <summary>
    /// Photocell
    /// </summary>
    [Description("Photocell")]
    Photocell = 2
};
