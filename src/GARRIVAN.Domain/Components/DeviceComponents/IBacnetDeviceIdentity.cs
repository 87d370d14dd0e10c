namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Interface for defining a device's identity
/// </summary>
public interface IBacnetDeviceIdentity : IDeviceIdentity
{
    /// <summary>
    /// Gets and sets the instance id of the device
    /// </summary>
    int DeviceInstance { get; set; }
}
