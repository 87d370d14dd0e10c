using GARRIVAN.DeviceTypes;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Interface that defines sensor settings on a device.
/// </summary>
public interface ISensorOperatingMode : IDeviceComponent
{
    /// <summary>
    /// Gets or sets the time delay.
    /// </summary>
    byte TimeDelay { get; set; }

    /// <summary>
    /// Gets or sets the bool that is read and set on the device.
    /// </summary>
    bool IsOverridden { get; set; }

    /// <summary>
    /// Gets or sets the value indicating if it is during normal occupancy hours
    /// </summary>
    bool IsNormalHour { get; set; }

    /// <summary>
    /// Gets or sets the walk thru mode check box
    /// </summary>
    bool IsWalkThruMode { get; set; }

    /// <summary>
    /// Gets or sets the Operating Mode
    /// </summary>
    OperatingModeEnum OperatingMode { get; set; }

    /// <summary>
    /// Gets or sets the trigger detection scheme
    /// </summary>
    DetectionSchemeEnum DetectionTrigger { get; set; }

    /// <summary>
    /// Gets or sets the ReTrigger detection scheme
    /// </summary>
    DetectionSchemeEnum DetectionRetrigger { get; set; }

    /// <summary>
    /// Deletes the sensor
    /// </summary>
    void Delete();
}
