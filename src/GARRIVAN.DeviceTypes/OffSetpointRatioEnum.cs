using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// This enum represents the ratio of the on setpoint, where the off setpoint is measured.
/// </summary>
public enum OffSetpointRatioEnum : byte
{
    /// <summary>
    /// The offsetpoint is 25% higher than the on setpoint
    /// </summary>
    [Description("1.25 X On Setpoint")]
    One25 = 0,

    /// <summary>
    /// The offsetpoint is 50% higher than the on setpoint
    /// </summary>
    [Description("1.50 X On Setpoint")]
    One50 = 1,

    /// <summary>
    /// The offsetpoint is 75% higher than the on setpoint
    /// </summary>
    [Description("1.75 X On Setpoint")]
    One75 = 2,

    /// <summary>
    /// The offsetpoint is 200% of the on setpoint
    /// </summary>
    [Description("2.00 X On Setpoint")]
    Two00 = 3
};
