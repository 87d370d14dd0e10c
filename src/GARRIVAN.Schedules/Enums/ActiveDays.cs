using System.ComponentModel;

namespace GARRIVAN.Schedules.Enums
{
    /// <summary>
    /// Flag values combine with bitwise OR. The plain days use bits 0-6 (1 to 64), and Holiday uses
    /// bit 7 (128). Each Odd value is the plain day shifted left by 8, so Sunday 1 becomes 256.
    /// Each Even value is the plain day shifted left by 16, so Sunday 1 becomes 65536.
    /// </summary>
    [Flags]
    public enum ActiveDays : int
    {
        /// <summary>
        /// Sunday
        /// </summary>
        [Description("Su")]
        Sunday = 1,
        /// <summary>
        /// Scheduled active on Sundays with odd (wks#) week numbers.
        /// </summary>
        [Description("Su Odd")]
        SundayOdd = 256,
        /// <summary>
        /// Scheduled active on Sundays with even (week#) week numbers.
        /// </summary>
        [Description("Su Even")]
        SundayEven = 65536,
        /// <summary>
        /// Monday
        /// </summary>
        [Description("Mo")]
        Monday = 2,
        /// <summary>
        /// Scheduled active on Mondays with odd (wks#) week numbers.
        /// </summary>
        [Description("Mo Odd")]
        MondayOdd = 512,
        /// <summary>
        /// Scheduled active on Mondays with even (week#) week numbers.
        /// </summary>
        [Description("Mo Even")]
        MondayEven = 131072,
        /// <summary>
        /// Tuesday
        /// </summary>
        [Description("Tu")]
        Tuesday = 4,
        /// <summary>
        /// Scheduled active on Tuesdays with odd (wks#) week numbers.
        /// </summary>
        [Description("Tu Odd")]
        TuesdayOdd = 1024,
        /// <summary>
        /// Scheduled active on Tuesdays with even (week#) week numbers.
        /// </summary>
        [Description("Tu Even")]
        TuesdayEven = 262144,
        /// <summary>
        /// Wednesday
        /// </summary>
        [Description("We")]
        Wednesday = 8,
        /// <summary>
        /// Scheduled active on Wednesdays with odd (wks#) week numbers.
        /// </summary>
        [Description("We Odd")]
        WednesdayOdd = 2048,
        /// <summary>
        /// Scheduled active on Wednesdays with even (week#) week numbers.
        /// </summary>
        [Description("We Even")]
        WednesdayEven = 524288,
        /// <summary>
        /// Thursday
        /// </summary>
        [Description("Th")]
        Thursday = 16,
        /// <summary>
        /// Scheduled active on Thursdays with odd (wks#) week numbers.
        /// </summary>
        [Description("Th Odd")]
        ThursdayOdd = 4096,
        /// <summary>
        /// Scheduled active on Thursdays with even (week#) week numbers.
        /// </summary>
        [Description("Th Even")]
        ThursdayEven = 1048576,
        /// <summary>
        /// Friday
        /// </summary>
        [Description("Fr")]
        Friday = 32,
        /// <summary>
        /// Scheduled active on Fridays with odd (wks#) week numbers.
        /// </summary>
        [Description("Fr Odd")]
        FridayOdd = 8192,
        /// <summary>
        /// Scheduled active on Fridays with even (week#) week numbers.
        /// </summary>
        [Description("Fr Even")]
        FridayEven = 2097152,
        /// <summary>
        /// Saturday
        /// </summary>
        [Description("Sa")]
        Saturday = 64,
        /// <summary>
        /// Scheduled active on Saturdays with Odd (wks#) week numbers.
        /// </summary>
        [Description("Sa Odd")]
        SaturdayOdd = 16384,
        /// <summary>
        /// Scheduled active on Saturdays with Even (week#) week numbers.
        /// </summary>
        [Description("Sa Even")]
        SaturdayEven = 4194304,
        /// <summary>
        /// Scheduled active on Holidays
        /// </summary>
        [Description("Ho")]
        Holiday = 128
    }
}
