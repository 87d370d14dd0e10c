namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Interface describing a device component that has a battery
/// </summary>
public interface IBatteryDeviceComponent : IDeviceComponent
{
    /// <summary>
    /// Gets the percentage of battery the device is running on
    /// </summary>
    int BatteryPercent { get; }
}
