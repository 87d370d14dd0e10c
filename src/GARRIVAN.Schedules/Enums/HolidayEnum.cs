/*
 * Lists the holiday kinds a Holiday can carry: eleven tagged StandardHoliday, whose dates
 * HolidayOccurrenceGenerator computes from the year alone, and three custom kinds at 253–255,
 * whose dates come from the holiday's own fields.
 */
using System.ComponentModel;

namespace GARRIVAN.Schedules.Enums
{
    public enum HolidayEnum : byte
    {
        [StandardHoliday]
        [Description("New Year's Day")]
        NewYears = 1,
        [StandardHoliday]
        [Description("Martin Luther King Jr. Day")]
        MLKDay = 2,
        [StandardHoliday]
        [Description("Presidents' Day")]
        WashingtonsBirthday = 3,
        [StandardHoliday]
        [Description("Memorial Day")]
        MemorialDay = 4,
        [StandardHoliday]
        [Description("Independence Day")]
        IndependenceDay = 5,
        [StandardHoliday]
        [Description("Labor Day")]
        LaborDay = 6,
        [StandardHoliday]
        [Description("Columbus Day")]
        ColumbusDay = 7,
        [StandardHoliday]
        [Description("Veterans Day")]
        VeteransDay = 8,
        [StandardHoliday]
        [Description("Thanksgiving Day")]
        ThanksgivingDay = 9,
        /// <summary>
        /// Computed as the day after Thanksgiving Day, so it always falls on a Friday.
        /// </summary>
        [StandardHoliday]
        [Description("Thanksgiving Friday")]
        ThanksgivingFriday = 10,
        [StandardHoliday]
        [Description("Christmas Day")]
        ChristmasDay = 11,
        /// <summary>
        /// Repeats yearly on a fixed month and day; February 29 yields an empty DateTime in
        /// non-leap years.
        /// </summary>
        [Description("Recurring Date")]
        CustomDate = 253,
        /// <summary>
        /// Repeats yearly on the Nth or last weekday of a month, with Day holding the day of week
        /// 0–6.
        /// </summary>
        [Description("Recurring Ordinal")]
        CustomRelative = 254,
        [Description("One Time")]
        SingleOccurrence = 255
    }
}
