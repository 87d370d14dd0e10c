/*
 * Load type as an int from 0 to 25, with no members for 18 to 23; several Description texts differ
 * from the member name, such as NonDimming shown as Switched.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum LoadTypeEnum : int
{
    [Description("Switched")]
    NonDimming = 0,

    [Description("Incandescent")]
    Incandescent = 1,

    [Description("Mark X")]
    MarkX = 2,

    [Description("Hi-lume")]
    HiLume = 3,

    [Description("Low Current LED/Incandescent")]
    LowCurrent = 4,

    /// <summary>
    /// The 1-10 V and 0-10 V types each come as two members: 5 and 6 are marked as having no relay,
    /// while 7 and 8 carry no such mark.
    /// </summary>
    [Description("Dimmed (1-10v)(NO RELAY)")]
    OneTo10VNoRelay = 5,

    [Description("Dimmed (0-10v)(NO RELAY)")]
    ZeroTo10VNoRelay = 6,

    [Description("Dimmed (1-10v)/LED 4WA17")]
    OneTo10V = 7,

    [Description("Dimmed (0-10v)")]
    ZeroTo10V = 8,

    [Description("Fluorescent/CreeLR6")]
    Fluorescent = 9,

    [Description("HID - No Blink Warn")]
    HID = 10,

    [Description("Pulsed")]
    Pulsed = 11,

    [Description("AS-100")]
    AS100 = 12,

    [Description("Lumenetix")]
    Lumenetix = 13,

    [Description("Araya 5")]
    Araya5 = 14,

    [Description("Blanco 3")]
    Blanco3 = 15,

    [Description("Blanco 2-1")]
    Blanco2_1 = 16,

    [Description("Blanco 2-2")]
    Blanco2_2 = 17,

    [Description("Pulsed+")]
    PulsedPlus = 24,

    [Description("MLV")]
    MLV = 25
}; 
