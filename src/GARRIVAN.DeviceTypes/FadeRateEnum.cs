using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Values are sparse codes: 1, 101 and 255, with 0 meaning immediate.
/// </summary>
public enum FadeRateEnum : int
{
    [Description("Immediate")]
    Immediate = 0,

    [Description("Use Fade Rate")]
    UseFadeRate = 1,

    [Description("Use Fade Time")]
    UseFadeTime = 101,

    [Description("Use Load Fade Rate")]
    UseLoadFadeRate = 255,

    /// <summary>
    /// Kept for a fade rate byte that matches no other member (a plain rate).
    /// </summary>
    [Description("Default")]
    Default = -1
};
