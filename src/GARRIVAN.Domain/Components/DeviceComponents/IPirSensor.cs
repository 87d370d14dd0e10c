namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Extension of ISensorOperatingMode with pir settings
/// </summary>
public interface IPirSensor : ISensorOperatingMode
{
    /// <summary>
    /// Gets or sets PIR Sensitivity value
    /// </summary>
    byte PirSensitivity { get; set; }
}
