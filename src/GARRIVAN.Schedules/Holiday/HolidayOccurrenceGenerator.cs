using GARRIVAN.Schedules.Enums;

namespace GARRIVAN.Schedules.Holiday
{
    /// <summary>
    /// Computes holiday dates per year. All members are static, so UseObservedDates applies to
    /// every caller in the process.
    /// </summary>
    public class HolidayOccurrenceGenerator
    {
        /// <summary>
        /// Whether or not we should calculate off observed date instead of real date
        /// </summary>
        public static bool UseObservedDates { get; set; } = false;

        /// <summary>
        /// Generates the date on which the given holiday occurs in the given year
        /// </summary>
        /// <param name="h"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public static DateTime GenerateOccurrence(Holiday h, int year = -1)
        {
            // A year of zero or less means the current year, so calling without a year gives this
            // year's occurrence.
            if (year <= 0)
                year = DateTime.Today.Year;

            DateTime occurence = new();

            switch (h.HolidayType)
            {
                // A one-time holiday uses its own stored year and ignores the year argument.
                case HolidayEnum.SingleOccurrence:
                    occurence = GenerateSingleOccurrenceDate(h.Year, h.Month, h.Day);
                    break;
                case HolidayEnum.CustomDate:
                    occurence = GenerateCustomDateDate(year, h.Month, h.Day);
                    break;
                case HolidayEnum.CustomRelative:
                    occurence = GenerateCustomRelativeDate(year, h.Month, h.Ordinal, h.Day);
                    break;
                default:
                    occurence = GenerateStandardHolidayDate(h.HolidayType, year);
                    break;
            }

            // The observed shift runs after every holiday kind, custom ones included. A Saturday
            // moves back to Friday and a Sunday forward to Monday. A January 1 on a Saturday
            // therefore becomes December 31 of the year before.
            if (UseObservedDates)
            {
                if (occurence.DayOfWeek == DayOfWeek.Saturday)
                    occurence = occurence.AddDays(-1);
                else if (occurence.DayOfWeek == DayOfWeek.Sunday)
                    occurence = occurence.AddDays(+1);
            }

            return occurence;
        }

        /// <summary>
        /// Takes a ranges of dates (inclusive) and a collection of holidays and returns
        /// a list of every occurrence (date) of those holidays.
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="holidays"></param>
        /// <returns></returns>
        public static List<DateTime> GenerateRangeHolidays(DateTime start, DateTime end, List<Holiday> holidays)
        {
            // Each year from the one before start.Year to the one after end.Year is checked, as an
            // observed date can cross a year end (1 January 2028 is observed on 2027-12-31).
            List<int> years = new();
            List<DateTime> events = new();

            // Get a list of the years in the date range
            for (int i = start.Year - 1; i <= end.Year + 1; ++i)
                years.Add(i);

            // For each year in the range, check each holiday
            foreach (int y in years)
            {
                foreach (Holiday h in holidays)
                {
                    // The time of day is dropped, and the comparison below also uses start.Date
                    // and end.Date, so both ends are inclusive by whole day.
                    DateTime date = GenerateOccurrence(h, y).Date;

                    // If this holiday falls in the range, add it; a one-time holiday only for its own year
                    if (date >= start.Date && date <= end.Date && (h.HolidayType != HolidayEnum.SingleOccurrence || y == h.Year))
                        events.Add(date);
                }
            }

            return events;
        }

        #region Holiday Generation Methods

        private static DateTime GenerateSingleOccurrenceDate(int year, int month, int day)
        {
            return new DateTime(year, month, day);
        }

        /// <summary>
        /// Returns the same month and day in any year. An invalid day other than February 29 makes
        /// the DateTime constructor throw.
        /// </summary>
        private static DateTime GenerateCustomDateDate(int year, int month, int day)
        {
            /* This is a tricky one, this holiday could occur on Feb 29 which, obviously, isn't possible in a non-leap year.
             * This is an easy check, we just check the date for Feb 29 and if it's a non leap year we return an empty date */
            if (month == 2 && day == 29 && !DateTime.IsLeapYear(year))
                return new DateTime();

            return new DateTime(year, month, day);
        }

        /// <summary>
        /// dow follows DayOfWeek numbering, with Sunday as 0 and Saturday as 6. Because it is
        /// compared against (int)DayOfWeek, the range check below must stay 0-6.
        /// </summary>
        private static DateTime GenerateCustomRelativeDate(int year, int month, OrdinalEnum ordinal, int dow)
        {
            /* Same concept as above, no Feb 31, but there could be no Last Monday in January for example,
             * an earlier implementation of this did this by counting until we found "Ordinal DOW of Month,"
             * but that turns out to be very error prone, the current method is much more efficient. */

            if (ordinal == OrdinalEnum.NonOrdinal)
                throw new Exception("Relative Holidays must not have an ordinal value of NonOrdinal");
            if (month < 1 || month > 12)
                throw new Exception("Relative Holidays must have a month value 1-12");
            if (dow < 0 || dow > 6)
                throw new Exception("Relative Holidays must have a day of week value 0-6");

            int max = DateTime.DaysInMonth(year, month);
            // The search starts at the first day that ordinal can fall on: First is day 1, Second
            // day 8, Third day 15 and Fourth day 22. Last starts at max - 6, which is the 25th in
            // a 31-day month. The loop below moves at most six days, so the result always stays
            // inside the month.
            int day = ordinal != OrdinalEnum.Last ? (1 + (7 * ((byte)ordinal - 1))) : max - 6;

            DateTime holiday = new(year, month, day);
            while ((int)holiday.DayOfWeek != dow)
                holiday = holiday.AddDays(1);

            return holiday;
        }

        /// <summary>
        /// Handles only the values tagged StandardHoliday. Any other value throws here.
        /// </summary>
        private static DateTime GenerateStandardHolidayDate(HolidayEnum h, int year)
        {
            DateTime holiday = new DateTime();

            switch (h)
            {
                case HolidayEnum.NewYears:
                    holiday = GenerateNewYearsDate(year);
                    break;
                case HolidayEnum.MLKDay:
                    holiday = GenerateMLKDayDate(year);
                    break;
                case HolidayEnum.WashingtonsBirthday:
                    holiday = GenerateWashingtonsBirthdayDate(year);
                    break;
                case HolidayEnum.MemorialDay:
                    holiday = GenerateMemorialDayDate(year);
                    break;
                case HolidayEnum.IndependenceDay:
                    holiday = GenerateIndependenceDayDate(year);
                    break;
                case HolidayEnum.LaborDay:
                    holiday = GenerateLaborDayDate(year);
                    break;
                case HolidayEnum.ColumbusDay:
                    holiday = GenerateColumbusDayDate(year);
                    break;
                case HolidayEnum.VeteransDay:
                    holiday = GenerateVeteransDayDate(year);
                    break;
                case HolidayEnum.ThanksgivingDay:
                    holiday = GenerateThanksgivingDayDate(year);
                    break;
                case HolidayEnum.ThanksgivingFriday:
                    holiday = GenerateThanksgivingFridayDate(year);
                    break;
                case HolidayEnum.ChristmasDay:
                    holiday = GenerateChristmasDayDate(year);
                    break;
                default:
                    throw new Exception($"{h} is not a supported standard holiday");
            }

            return holiday;
        }

        private static DateTime GenerateNewYearsDate(int year) => new DateTime(year, 1, 1);

        /// <summary>
        /// The third Monday falls between the 15th and the 21st, so the search starts on the 15th.
        /// </summary>
        private static DateTime GenerateMLKDayDate(int year)
        {
            var date = new DateTime(year, 1, 15);
            while (date.DayOfWeek != DayOfWeek.Monday)
                date = date.AddDays(1);

            return date;
        }

        /// <summary>
        /// The third Monday in February also falls between the 15th and the 21st.
        /// </summary>
        private static DateTime GenerateWashingtonsBirthdayDate(int year)
        {
            var date = new DateTime(year, 2, 15);
            while (date.DayOfWeek != DayOfWeek.Monday)
                date = date.AddDays(1);

            return date;
        }

        /// <summary>
        /// Counts backwards from May 31 to reach the last Monday in May.
        /// </summary>
        private static DateTime GenerateMemorialDayDate(int year)
        {
            var date = new DateTime(year, 5, 31);
            while (date.DayOfWeek != DayOfWeek.Monday)
                date = date.AddDays(-1);
            return date;
        }

        private static DateTime GenerateIndependenceDayDate(int year) => new DateTime(year, 7, 4);

        /// <summary>
        /// The first Monday falls between the 1st and the 7th.
        /// </summary>
        private static DateTime GenerateLaborDayDate(int year)
        {
            var date = new DateTime(year, 9, 1);
            while (date.DayOfWeek != DayOfWeek.Monday)
                date = date.AddDays(1);

            return date;
        }

        /// <summary>
        /// The second Monday falls between the 8th and the 14th.
        /// </summary>
        private static DateTime GenerateColumbusDayDate(int year)
        {
            var date = new DateTime(year, 10, 8);
            while (date.DayOfWeek != DayOfWeek.Monday)
                date = date.AddDays(1);

            return date;
        }

        private static DateTime GenerateVeteransDayDate(int year) => new DateTime(year, 11, 11);
        
        /// <summary>
        /// The fourth Thursday falls between the 22nd and the 28th.
        /// </summary>
        private static DateTime GenerateThanksgivingDayDate(int year)
        {
            var date = new DateTime(year, 11, 22);
            while (date.DayOfWeek != DayOfWeek.Thursday)
                date = date.AddDays(1);

            return date;
        }

        private static DateTime GenerateThanksgivingFridayDate(int year) => GenerateThanksgivingDayDate(year).AddDays(1);
        
        private static DateTime GenerateChristmasDayDate(int year) => new DateTime(year, 12, 25);

        #endregion
    }
}
