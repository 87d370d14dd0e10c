using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;
/// <summary>
/// Zero selects day-first, so an unset byte reads as DD-MM-YY.
/// </summary>
public enum DateFormatEnum : byte
{
    /// <summary>
    /// DD-MM-YY
    /// </summary>
    [Description("DD-MM-YY")] 
    DayFirst = 0,
    /// <summary>
    /// MM/DD/YY
    /// </summary>
    [Description("MM/DD/YY")]
    MonthFirst = 1
};
