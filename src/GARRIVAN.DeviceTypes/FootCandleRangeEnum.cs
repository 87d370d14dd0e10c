/*
 * Range byte whose order is not numeric: 0 means 200 and 1 means 50.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum FootCandleRangeEnum : byte
{
    [Description("200")]
    TwoHundred = 0,

    [Description("50")]
    Fifty = 1,

    [Description("500")]
    FiveHundred = 2,

    [Description("6000")]
    SixThousand = 3
};
