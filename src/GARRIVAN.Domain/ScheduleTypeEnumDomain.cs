/*
 * Schedule kinds, clock and astronomical, stored as bytes with display descriptions.
 */
using System.ComponentModel;

namespace GARRIVAN.Domain;
public enum ScheduleTypeEnumDomain : byte
{
    [Description("Clock")] Clock = 0,
    [Description("Astro")] Astronomical = 1

}
