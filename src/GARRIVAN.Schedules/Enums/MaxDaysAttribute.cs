using System;

namespace GARRIVAN.Schedules.Enums
{
    /// <summary>
    /// Indicates the max days of a month
    /// </summary>
    public class MaxDaysAttribute : Attribute
    {
        /// <summary>
        /// Indicates the max days of a month
        /// </summary>
        public MaxDaysAttribute(int nDays)
        {
            // The value is set only here, so it is read-only after construction.
            MaxDays = nDays;
        }

        public int MaxDays { get; private set; }
    }
}
