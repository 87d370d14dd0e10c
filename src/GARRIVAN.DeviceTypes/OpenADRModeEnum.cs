/*
 * Mode byte numbered from 1, so the default value 0 names no member.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum OpenADRModeEnum : byte
{
    [Description("Idle")]
    Idle = 1,

    [Description("Medium")]
    Medium = 2,

    [Description("High")]
    High = 3,

    [Description("Special")]
    Special = 4
};
