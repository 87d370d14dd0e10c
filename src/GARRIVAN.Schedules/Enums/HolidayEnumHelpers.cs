/*
 * Reports whether a holiday value carries StandardHolidayAttribute, found by reflection on the
 * enum field named by that value.
 */
using System.Linq;

namespace GARRIVAN.Schedules.Enums
{
    public static class HolidayEnumHelpers
    {
        public static bool IsStandardHoliday(this HolidayEnum h)
        {
            return typeof(HolidayEnum)
                .GetField(h.ToString())
                .GetCustomAttributes(false)
                .Where(a => a is StandardHolidayAttribute)
                .Any();
        }
    }
}
