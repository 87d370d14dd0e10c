using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Go To Level is 1 and Last Non Zero is 240, matching IRBGoToTransitionEnum.
/// </summary>
public enum IRBOccupancyEnum : byte
{
    /// <summary>
    /// Go To Level
    /// </summary>
    [Description("Go To Level")]
    GoToLevel = 1,

    /// <summary>
    /// Last Non Zero
    /// </summary>
    [Description("Last Non Zero")]
    LastNonZero = 240
};
