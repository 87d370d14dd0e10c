/*
 * Two flags: one for broken shades and one for corrupted data found in a project file.
 */
namespace GARRIVAN.Domain;

public struct ProjectStartupAlerts
{
    public bool fileContainedBrokenShades;
    public bool fileContainedCorruptedData;
}
