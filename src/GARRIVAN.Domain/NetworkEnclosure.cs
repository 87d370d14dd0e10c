using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain;

/// <summary>
/// An enclosure of a building that holds network devices, over its NetworkEnclosure row.
/// </summary>
public class NetworkEnclosure : NetworkDevice
{
    internal readonly NetworkEnclosureRow networkEnclosureRow;

    internal NetworkEnclosure(Project project, NetworkEnclosureRow networkEnclosureRow) : base(project, networkEnclosureRow.NetworkDeviceRow)
    {
        this.networkEnclosureRow = networkEnclosureRow;
    }
}
