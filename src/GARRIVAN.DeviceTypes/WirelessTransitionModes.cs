/*
 * Byte wireless transition modes 0 to 3; No_Change at 0 is the default, and each Description gives
 * the display text.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum WirelessTransitionModes : byte
    {
        [Description("No Change, Cancel Override Timeout")] No_Change = 0x00,
        [Description("Go To Level")] GoToLevel = 0x01,
        [Description("No Change, Allow Override Timeout")] LastNonZero = 0x02,
        [Description("Go To Level If Occupied")] GotoLastNonZeroIfOccupied = 0x03
    }
}
