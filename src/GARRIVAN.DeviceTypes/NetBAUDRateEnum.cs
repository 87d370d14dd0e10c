/*
 * Baud setting byte that holds the rate divided by 1000 with the remainder dropped, e.g. 57600
 * gives 57; 0 selects auto-baud.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum NetBAUDRateEnum : byte
{
    [Description("Auto-baud")]
    RateAuto = 0,

    [Description("9600")]
    Rate9600 = 9,

    [Description("19200")]
    Rate19200 = 19,

    [Description("38400")]
    Rate38400 = 38,

    [Description("57600")]
    Rate57600 = 57,

    [Description("76800")]
    Rate76800 = 76,

    [Description("115200")]
    Rate115200 = 115
};
