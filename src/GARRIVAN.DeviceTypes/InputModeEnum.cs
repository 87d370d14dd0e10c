/*
 * Input mode byte where 1 is Off Only and 2 is On Only, as in GroupSensorEnum; 4 enters
 * programming mode.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum InputModeEnum : byte
{
    [Description("Nothing")]
    Nothing = 0,

    [Description("Off Only")]
    OffOnly = 1,

    [Description("On Only")]
    OnOnly = 2,

    [Description("On and Off")]
    OnAndOff = 3,

    [Description("Programming Mode")]
    ProgrammingMode = 4
}; 
