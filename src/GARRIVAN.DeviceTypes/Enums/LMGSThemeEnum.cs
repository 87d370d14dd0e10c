/*
 * Theme codes where Dark is 0, the reverse of LMEQThemeEnum's numbering.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes.Enums
{
    public enum LMGSThemeEnum
    {
        [Description("Dark")] Dark = 0X00,
        [Description("Light")] Light = 0X01
    }
}
