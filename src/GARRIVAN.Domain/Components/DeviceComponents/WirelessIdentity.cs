using GARRIVAN.DeviceTypes;
using GARRIVAN.Domain.Components.NetworkDeviceComponents;
using GARRIVAN.LMBRAPI;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// The identity of a wireless device (its IPv6 address, signal strength and the gateway it was
/// discovered on), kept in its Wireless row; description and location stay in its Device row.
/// </summary>
public class WirelessIdentity : DeviceComponent, IWirelessDeviceIdentity
{
    internal readonly WirelessRow wirelessRow;

    internal WirelessIdentity(Project project, WirelessRow wirelessRow) : base(project)
    {
        this.wirelessRow = wirelessRow;
    }

    public string Name => wirelessRow.DeviceRow.DeviceType.ToDescription();

    /// <summary>
    /// The id shown for the device: the end of the MAC its IPv6 address carries.
    /// </summary>
    public string DisplayID => wirelessRow.IPv6Address.ConvertIPv6ToDisplayID();

    public string Description
    {
        get => wirelessRow.DeviceRow.Description;
        set => wirelessRow.DeviceRow.Description = value;
    }

    public string Location
    {
        get => wirelessRow.DeviceRow.Location;
        set => wirelessRow.DeviceRow.Location = value;
    }

    public string IPv6Address
    {
        get => wirelessRow.IPv6Address;
        set => wirelessRow.IPv6Address = value;
    }

    /// <summary>
    /// The host name of the gateway the device was discovered on.
    /// </summary>
    public string HostAddress => wirelessRow.DiscoveredHost;

    public int RSSI
    {
        get => wirelessRow.RSSI;
        set => wirelessRow.RSSI = value;
    }

    public bool REEDPrimary
    {
        get => wirelessRow.REEDMaster;
        set => wirelessRow.REEDMaster = value;
    }

    /// <summary>
    /// Nothing in the project's rows names the device's network as an <see cref="INetwork"/>; it is
    /// held here once set.
    /// </summary>
    public INetwork Network { get; set; }

    public string DiscoveredOnLMBR
    {
        get => wirelessRow.DiscoveredOnLMBR;
        set => wirelessRow.DiscoveredOnLMBR = value;
    }

    /// <summary>
    /// Devices read from the project's rows were not discovered in the cloud: null.
    /// </summary>
    public CloudV2Device CloudV2Device => null;
}
