/*
 * Detection scheme as an int: 0 and 1 each pick one technology, 2 accepts either and 3 needs both.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum DetectionSchemeEnum : int
{
    [Description("Passive Infrared (PIR) Only")]
    PIR = 0,

    [Description("Ultrasonic Only")]
    UltraSonic = 1,

    [Description("Either PIR or Ultrasonic")]
    Either = 2,

    [Description("Both PIR and Ultrasonic")]
    Both = 3
}; 
