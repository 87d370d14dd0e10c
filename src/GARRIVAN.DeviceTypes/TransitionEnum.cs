/*
 * Byte transition kinds with gaps, at 0x01, 0xF0 and 0xFF; 0 has no member.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum TransitionEnum : byte
    {
        [Description("Go To Level")] GoToLevel = 0x01,
        [Description("Last Non Zero")] LastNonZero = 0xF0,
        [Description("Relinquish")] Relinquish = 0xFF,
    }
}
