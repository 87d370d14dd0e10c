using GARRIVAN.Domain.Components.NetworkDeviceComponents;
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Interface that defines the device identity of a wireless device.
/// </summary>
public interface IWirelessDeviceIdentity : IDeviceIdentity
{
    /// <summary>
    /// Gets or sets the IPv6 address of the device
    /// </summary>
    string IPv6Address { get; set; }

    /// <summary>
    /// Gets the network host ip address of the device
    /// </summary>
    string HostAddress { get; }

    /// <summary>
    /// Gets or sets the RSSI power level for the device.
    /// </summary>
    int RSSI { get; set; }

    /// <summary>
    /// Gets or sets if the device is the primary device
    /// </summary>
    bool REEDPrimary { get; set; }

    /// <summary>
    /// Gets or sets the network of the device
    /// </summary>
    new INetwork Network { get; set; }

    /// <summary>
    /// Gets or sets the LMBR the device was discovered on
    /// </summary>
    string DiscoveredOnLMBR { get; set; }

    /// <summary>
    /// For devices that were discovered in the cloud, gets the full CloudV2Device
    /// definition from the LMBR.
    /// </summary>
    CloudV2Device CloudV2Device { get; }
}
