namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Marks a device as an occupancy sensor that occupancy groups can follow.
/// </summary>
public class OccupancySensor : DeviceComponent
{
    internal OccupancySensor(Project project) : base(project)
    {
    }
}
