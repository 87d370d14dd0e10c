using System.ComponentModel;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// The alternate home screens to show on the GS1-4
/// </summary>
public enum LmgsHomeScreenModeEnum
{
    /// <summary>
    /// The Lights home screen mode
    /// </summary>
    [Description("Lights")]
    Lights,

    /// <summary>
    /// The Shades home screen mode
    /// </summary>
    [Description("Shades")]
    Shades,

    /// <summary>
    /// The LightsAndShades home screen mode
    /// </summary>
    [Description("Lights and Shades")]
    LightsAndShades,

    /// <summary>
    /// The Unconfigured home screen mode
    /// </summary>
    [Description("Unconfigured")]
    Unconfigured
}
