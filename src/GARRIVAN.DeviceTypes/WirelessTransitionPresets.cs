/*
 * Byte preset levels: CustomLevel is 0 and the other members use the high values 0xF0, 0xF6, 0xFA
 * and 0xFF; each Description gives the display text.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum WirelessTransitionPresets : byte
    {
        [Description("Last Non-zero Level")] No_Change = 0xF0,
        [Description("Last Non-zero Level If Occupied")] GoToLevel = 0xF6,
        [Description("Blink")] LastNonZero = 0xfa,
        [Description("Relinquish Level")] GotoLastNonZeroIfOccupied = 0xFF,
        [Description("Custom Level")] CustomLevel = 0x00
    }
}
