using System.ComponentModel;

namespace GARRIVAN.Schedules.Enums
{
    /// <summary>
    /// How the schedule is set up.
    /// </summary>
    public enum ScheduleTypeEnum : byte
    {
        /// <summary>
        /// A typical clock-based schedule where the event time is set to a specific date and time (such as "01/01/2020 0100" or "01001020305")
        /// </summary>
        [Description("Clock")]
        Clock = 0,

        /// <summary>
        /// A typical astronomical-based schedule where the event time is determined by a specific astronomical time (such as dusk, dawn, sunset, or sunrise), and potentially with some time added or removed from each event time
        /// For example, a schedule could be to run every day 10 minutes after sunset, and 20 minutes before sunrise.
        /// </summary>
        [Description("Astro")]
        Astronomical = 1
    }
}
