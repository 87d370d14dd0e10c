/*
 * Two reserved action numbers, 65400 and 65401, too large to fit in a byte.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum SystemActionReservationsEnum
    {
        [Description("Transition To Normal Hours")] ToNormalHours = 65400,
        [Description("Transition To After Hours")] ToAfterHours = 65401,
    }
}
