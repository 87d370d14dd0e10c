/*
 * Each member's value is the upper voltage of its described range, 120 or 277.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes.Enums
{
    public enum LMTIVoltsModeEnum
    {
        [Description("100-120")] Volts100_120 = 120,
        [Description("100-277")] Volts100_277 = 277
    }
}
