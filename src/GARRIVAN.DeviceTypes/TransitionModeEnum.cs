/*
 * Byte transition modes; shares 0x01, 0xF0 and 0xFF with TransitionEnum and adds Nothing at 0 and
 * KeepTimer at 2.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum TransitionModeEnum : byte
    {
        [Description("Nothing")] Nothing = 0x00,
        [Description("Go To Level")] GoToLevel = 0x01,
        [Description("Keep Timer")] KeepTimer = 0x02,
        [Description("Last Non Zero")] LastNonZero = 0xF0,
        [Description("Relinquish")] Relinquish = 0xFF,

    }
}
