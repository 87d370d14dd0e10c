using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Each level adds to the one below: 2 locks both.
/// </summary>
public enum LockLevelEnum : int
{
    /// <summary>
    /// No Lock
    /// </summary>
    [Description("No Lock")]
    NoLock = 0,

    /// <summary>
    /// PnG Lock
    /// </summary>
    [Description("PnG Lock")]
    PnG_Lock = 1,

    /// <summary>
    /// PnG and PnL Lock
    /// </summary>
    [Description("PnG & PnL Lock")]
    PnG_and_PnL_Lock = 2
}; 
