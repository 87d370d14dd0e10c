/*
 * Byte power-up choice; LastState is 0, so an unset field means last state.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum PowerUpModeEnum : byte
    {
        [Description("Last State")] LastState = 0x00,
        [Description("Off")] Off = 0x01,
        [Description("On")] On = 0x02,

    }
}
