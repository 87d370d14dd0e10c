/*
 * Six switch colours, 0 to 5; the member names are short codes and each Description gives the full
 * colour name.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum SwitchColorEnum
    {
        [Description("White")] W = 0,
        [Description("Light Almond")] LA = 1,
        [Description("Ivory")] I = 2,
        [Description("Gray")] G = 3,
        [Description("Black")] B = 4,
        [Description("Red")] R = 5,
    }
}
