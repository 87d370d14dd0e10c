/*
 * Holiday byte: 1 to 11 name fixed holidays in calendar-year order, and 253 to 255 hold option
 * values at the top of the byte range.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum HolidayEnum : byte
{
    /// <summary>
    /// Numbering starts at 1, and 0 has no member, so default(HolidayEnum) names no holiday.
    /// </summary>
    [Description("New Year's Day")]
    NEWYEARS = 1,

    [Description("Martin Luther King Jr. Day")]
    MLKDAY = 2,

    [Description("Presidents' Day")]
    PRESIDENTS = 3,

    [Description("Memorial Day")]
    MEMORIAL = 4,

    [Description("Independence Day")]
    INDEPENDENCE = 5,

    [Description("Labor Day")]
    LABOR = 6,

    [Description("Columbus Day")]
    COLUMBUS = 7,

    [Description("Veterans Day")]
    VETERANS = 8,

    [Description("Thanksgiving Day")]
    THANKSGIVING = 9,

    [Description("Thanksgiving Friday")]
    BLACKFRIDAY = 10,

    [Description("Christmas Day")]
    CHRISTMAS = 11,

    [Description("Use Observed Dates")]
    USEOBSERVEDDATES = 253,

    [Description("Automatic Holiday")]
    AUTOMATIC = 254,

    [Description("Manual Holiday")]
    MANUAL = 255
};
