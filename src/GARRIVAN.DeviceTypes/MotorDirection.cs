using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// These names are arbitrary - the user can select which of these are mapped to a clockwise and counter clockwise motion by reversing the wires to the shade's motor
/// </summary>
public enum MotorDirection : int
{
    /// <summary>
    /// Moves the shade in a counter clockwise direction relative to how it is physically installed.
    /// </summary>
    [Description("Counter Clockwise")]
    CounterClockwise = 0,

    /// <summary>
    /// Moves the shade in a clockwise direction relative to how it is physically installed.
    /// </summary>
    [Description("Clockwise")]
    Clockwise = 1
} 
