/*
 * Numbers the months 1–12 to match DateTime months and tags each one with a display name and its
 * longest possible length in days, which MaxDays reads back.
 */
using System.ComponentModel;

namespace GARRIVAN.Schedules.Enums
{
    public enum MonthEnum : int
    {
        [Description("January")]
        [MaxDays(31)]
        January = 1,
        /// <summary>
        /// The MaxDays value of 29 is the leap-year length, so it cannot show whether February 29
        /// exists in a given year.
        /// </summary>
        [Description("February")]//Leapyear
        [MaxDays(29)]
        February = 2,
        [Description("March")]
        [MaxDays(31)]
        March = 3,
        [Description("April")]
        [MaxDays(30)]
        April = 4,
        [Description("May")]
        [MaxDays(31)]
        May = 5,
        [Description("June")]
        [MaxDays(30)]
        June = 6,
        [Description("July")]
        [MaxDays(31)]
        July = 7,
        [Description("August")]
        [MaxDays(31)]
        August = 8,
        [Description("September")]
        [MaxDays(30)]
        September = 9,
        [Description("October")]
        [MaxDays(31)]
        October = 10,
        [Description("November")]
        [MaxDays(30)]
        November = 11,
        [Description("December")]
        [MaxDays(31)]
        December = 12
    }
}
