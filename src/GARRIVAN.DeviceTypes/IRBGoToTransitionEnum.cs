using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Go To Level is 1 here, not 0 as in GroupTransitionEnum.
/// </summary>
public enum IRBGoToTransitionEnum : byte
{
    /// <summary>
    /// Go To Level
    /// </summary>
    [Description("Go To Level")]
    GoToLevel = 1,

    /// <summary>
    /// Ramp Stop
    /// </summary>
    [Description("Ramp Stop")]
    RampStop = 237,

    /// <summary>
    /// Last Non Zero
    /// </summary>
    [Description("Last Non Zero")]
    LastNonZero = 240,

    /// <summary>
    /// Relinquish
    /// </summary>
    [Description("Relinquish")]
    Relinquish = 255
};
