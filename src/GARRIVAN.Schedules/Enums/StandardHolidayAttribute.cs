using System;

namespace GARRIVAN.Schedules.Enums
{
    /// <summary>
    /// Only useful for the <see cref="HolidayEnum"/>
    /// This attribute tags values that are non configurable (instead self-generating)
    /// via method calls.
    /// </summary>
    public class StandardHolidayAttribute : Attribute
    {
    }
}
