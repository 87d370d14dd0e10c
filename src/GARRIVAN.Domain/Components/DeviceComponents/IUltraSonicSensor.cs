namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Extension of ISensorOperatingMode with ultra sonic settings.
/// </summary>
public interface IUltraSonicSensor : ISensorOperatingMode
{
    /// <summary>
    /// Gets or sets Ultra sonic sensitivity
    /// </summary>
    byte UsSensitivity { get; set; }
}
