/*
 * Byte sensor input kind: Scene is 1, Load is 255, and 0 has no member.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum SensorInputTypeEnum : byte
    {
        [Description("Scene")] Scene = 1,
        [Description("Load")] Load = 255,

    }
}
