using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Defines the various constant color temperature values in Kelvin
/// </summary>
public enum CCTLevelTypeEnum : byte
{
    /// <summary>
    /// Backed by a byte; zero means Kelvin, so an unset field reads as Kelvin.
    /// </summary>
    [Description("Kelvin")]
    Kelvin = 0,

    [Description("GARRIVAN")]
    GARRIVAN = 1,

    [Description("DMX")]
    DMX = 2,

    [Description("Soft")]
    Soft = 3,

    [Description("Warm")]
    Warm = 4,

    [Description("Cool")]
    Cool = 5,

    [Description("Daylight")]
    Daylight = 6
};
