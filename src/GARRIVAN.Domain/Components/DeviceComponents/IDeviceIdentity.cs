using GARRIVAN.Domain.Components.NetworkDeviceComponents;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Interface for defining a device's identity
/// </summary>
public interface IDeviceIdentity
{
    /// <summary>
    /// Gets the device name of the device
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Gets the DisplayID of the device identity
    /// </summary>
    string DisplayID { get; }

    /// <summary>
    /// Description of the device
    /// </summary>
    string Description { get; set; }

    /// <summary>
    /// Device location on site
    /// </summary>
    string Location { get; set; }

    /// <summary>
    /// Gets the INetwork associated with the device.
    /// </summary>
    INetwork Network { get; }
}
