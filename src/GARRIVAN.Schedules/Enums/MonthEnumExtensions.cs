/*
 * Reads a month's MaxDaysAttribute by reflection on its enum field and returns the day count; for
 * example, April gives 30.
 */
using System.Linq;

namespace GARRIVAN.Schedules.Enums
{
    public static class MonthEnumExtensions
    {
        public static int MaxDays(this MonthEnum m)
        {
            return ((MaxDaysAttribute)typeof(MonthEnum)
                .GetField(m.ToString())
                .GetCustomAttributes(false)
                .First(a => a is MaxDaysAttribute)).MaxDays;
        }
    }
}
