using GARRIVAN.DeviceTypes;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Interface that defines the operating modes of the device.
/// </summary>
public interface IOperatingMode : IDeviceComponent
{
    /// <summary>
    /// Gets or sets the operating mode.
    /// </summary>
    OperatingModeEnum OperatingMode { get; set; }

    /// <summary>
    /// Gets or sets the button auto mode.
    /// </summary>
    InputModeEnum ButtonAutoMode { get; set; }

    /// <summary>
    /// Gets or sets the preset level percentage
    /// </summary>
    byte PresetLevel { get; set; }

    /// <summary>
    /// Gets or sets the sensor mode
    /// </summary>
    SensorModeEnum SensorMode { get; set; }

    /// <summary>
    /// Gets or sets the fade rate value
    /// </summary>
    byte FadeRate { get; set; }

    /// <summary>
    /// Gets or sets the fade time value
    /// </summary>
    byte FadeTime { get; set; }

    /// <summary>
    /// Gets or sets whether the fade time is used
    /// </summary>
    bool UseFadeTime { get; set; }

    /// <summary>
    /// Gets or sets the transition level
    /// </summary>
    byte TransitionLevel { get; set; }

    /// <summary>
    /// Gets the bool is in normal hours mode
    /// </summary>
    bool IsNormalHours { get; }

    /// <summary>
    /// Gets or sets the high trim level
    /// </summary>
    byte HighTrimLevel { get; set; }

    /// <summary>
    /// Gets or sets the low trim level
    /// </summary>
    byte LowTrimLevel { get; set; }

    /// <summary>
    /// Gets or sets the Up Fade Trip Percentage
    /// </summary>
    byte FadeTripPointUp { get; set; }

    /// <summary>
    /// Gets or sets the down fade trip percentage
    /// </summary>
    byte FadeTripPointDown { get; set; }

    /// <summary>
    /// Gets or sets value from the BlinkWarn setting in the command options
    /// </summary>
    bool IsBlinkWarn { get; set; }

    /// <summary>
    /// Gets or sets val from the BlinkWarnTime setting in the command options
    /// </summary>
    byte BlinkWarnTime { get; set; }

    /// <summary>
    /// Gets or sets the time delay value
    /// </summary>
    byte TimeDelay { get; set; }

    /// <summary>
    /// Gets or sets temporary auto on setting.
    /// </summary>
    byte TemporaryAutoOn { get; set; }

    /// <summary>
    /// Gets or sets whether a shed override is allowed
    /// </summary>
    bool IsShedOverrideAllowed { get; set; }

    /// <summary>
    /// Gets or sets if the preset level is below LNZ
    /// </summary>
    bool IsPresetLevelLNZ { get; set; }

    /// <summary>
    /// Gets or sets the power up mode of the device
    /// </summary>
    PowerUpModeEnum PowerUpMode { get; set; }

    /// <summary>
    /// Returns true if this operating mode belongs to the given load.
    /// </summary>
    bool IsChildOf(ILoad load);

    /// <summary>
    /// Deletes the operation mode
    /// </summary>
    void Delete();
}
