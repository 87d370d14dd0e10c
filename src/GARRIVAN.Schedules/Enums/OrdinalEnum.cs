/*
 * Names which weekday occurrence in a month a relative holiday means; NonOrdinal is rejected for
 * relative holidays.
 */
using System.ComponentModel;

namespace GARRIVAN.Schedules.Enums
{
    public enum OrdinalEnum : byte
    {
        [Description("First")]
        First = 1,
        [Description("Second")]
        Second = 2,
        [Description("Third")]
        Third = 3,
        [Description("Fourth")]
        Fourth = 4,
        [Description("Last")]
        Last = 5,
        [Description("Non-Ordinal")]
        NonOrdinal = 255
    }
}
