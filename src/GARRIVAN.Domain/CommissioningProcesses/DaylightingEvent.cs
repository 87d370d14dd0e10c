/*
 * Two daylighting states: dark is 0 and light is 1.
 */
namespace GARRIVAN.Domain.CommissioningProcesses;

public enum DaylightingEvent
{
    Dark = 0,
    Light = 1
}
