/*
 * LED on-level as an int with only 2, 7, 9 and 10 named; Full is 10.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum OnLEDLevelEnum : int
{
    [Description("Dim")]
    Dim = 2,

    [Description("Medium")]
    Medium = 7,

    [Description("High")]
    High = 9,

    [Description("Full")]
    Full = 10
}; 
