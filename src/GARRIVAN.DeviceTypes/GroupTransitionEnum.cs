using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Shares the 240 and 241 codes with EventActionEnum; 254 defers to the loads.
/// </summary>
public enum GroupTransitionEnum : byte
{
    /// <summary>
    /// Go To Level
    /// </summary>
    [Description("Go To Level")]
    GoToLevel = 0,

    /// <summary>
    /// Last Non Zero
    /// </summary>
    [Description("Last Non Zero")]
    LastNonZero = 240,

    /// <summary>
    /// Do Nothing
    /// </summary>
    [Description("Do Nothing")]
    DoNothing = 241,

    /// <summary>
    /// Last Non Zero Occupied
    /// </summary>
    [Description("Last Non Zero Occupied")]
    LastNonZeroOccupied = 246,

    /// <summary>
    /// Use Loads
    /// </summary>
    [Description("Use Loads")]
    UseLoads = 254,

    /// <summary>
    /// Relinquish
    /// </summary>
    [Description("Relinquish")]
    Relinquish = 255
};
