namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Interface for defining a device identity for the Irb, so that Bacnet settings can be defined.
/// </summary>
public interface IIrbDeviceIdentity : IDeviceIdentity
{
    /// <summary>
    /// Gets or sets the serial number of the device.
    /// </summary>
    uint SerialNumber { get; set; }
}
