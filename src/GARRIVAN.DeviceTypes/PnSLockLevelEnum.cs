/*
 * Three lock levels, 0 to 2, with Description text for display; NoLock is the default 0.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum PnSLockLevelEnum
    {
        [Description("No Lock")] NoLock = 0,
        [Description("PnS Lock")] PnS_Lock = 1,
        [Description("PnS & Tug Lock")] PnS_and_Tug_Lock = 2,

    }
}
