/*
 * Input type byte: 0 is inactive, 1 is a switch and 2 is a sensor.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum NormalInputTypeEnum : byte
{
    [Description("Inactive")]
    Inactive = 0,

    [Description("Switch")]
    Switch = 1,

    [Description("Sensor")]
    Sensor = 2
};
