/*
 * Names five astronomical times of day with display descriptions, stored as the byte codes 24
 * through 28.
 */
using System.ComponentModel;

namespace GARRIVAN.Schedules.Enums
{
    public enum AstroTimeEnum : byte
    {
        [Description("Sunrise")]
        Sunrise = 24,
        [Description("Morning")]
        Morning = 25,
        [Description("Midday")]
        Midday = 26,
        [Description("Evening")]
        Evening = 27,
        [Description("Sunset")]
        Sunset = 28
    }
}
