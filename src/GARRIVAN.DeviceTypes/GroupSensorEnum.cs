/*
 * Group sensor byte where 1 is Off Only and 2 is On Only, the reverse of ButtonModeEnum; 4 to 6
 * are internal variants, and 15 uses the load.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum GroupSensorEnum : byte
{
    [Description("Nothing")]
    Nothing = 0,

    [Description("Off Only")]
    OffOnly = 1,

    [Description("On Only")]
    OnOnly = 2,

    [Description("On/Off")]
    OnOff = 3,

    [Description("On Only Internal")]
    OnOnlyInternal = 4,

    [Description("Off Only Internal")]
    OffOnlyInternal = 5,

    [Description("On/Off Internal")]
    OnOffOnlyInternal = 6,

    [Description("Use Load")]
    UseLoad = 15
};
