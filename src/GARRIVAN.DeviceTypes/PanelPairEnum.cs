/*
 * Byte-sized panel pair choice; NA uses 0xFF and 0 has no member.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum PanelPairEnum : byte
    {
        [Description("A")] A = 1,
        [Description("B")] B = 2,
        [Description("N/A")] NA = 0xff

    }
}
