namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Interface that all device components must support
/// </summary>
public interface IDeviceComponent
{
    /// <summary>
    /// Gets the device this component belongs to
    /// </summary>
    Device Device { get; }
}
