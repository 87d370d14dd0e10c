/*
 * Motor mode as an int: 0, 2, 3 and 4 are named, and 1 has no member.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum MotorMode : int
{
    [Description("One Touch")]
    OneTouch = 0,

    [Description("Open-Stop")]
    OpenStop = 2,

    [Description("Close-Stop")]
    CloseStop = 3,

    [Description("Custom")]
    Custom = 4
};
