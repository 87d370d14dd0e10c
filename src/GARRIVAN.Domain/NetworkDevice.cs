using GARRIVAN.DeviceTypes.Enums;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain;

/// <summary>
/// A network device of a building (router, network switch, segment manager, modem, network),
/// over its NetworkDevice row.
/// </summary>
public class NetworkDevice
{
    internal readonly NetworkDeviceRow networkDeviceRow;
    internal readonly Project project;

    internal NetworkDevice(Project project, NetworkDeviceRow networkDeviceRow)
    {
        this.project = project;
        this.networkDeviceRow = networkDeviceRow;
    }

    public DeviceTypeEnum DeviceType => (DeviceTypeEnum)networkDeviceRow.DeviceType;

    public string Description
    {
        get => networkDeviceRow.Description;
        set => networkDeviceRow.Description = value;
    }
}
