/*
 * Motor speed as an int in steps of 8: 0, 8 and 16.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum MotorSpeed : int
{
    [Description("Slow")]
    Slow = 0,

    [Description("Normal")]
    Normal = 8,

    [Description("Fast")]
    Fast = 16
}; 
