using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum GroupTimeDelayEnum : byte
{
    /// <summary>
    /// Zero means no delay.
    /// </summary>
    [Description("None")]
    None = 0,
    
    // Any value between 0xFF - 0x0F, including None, maps to 0-255 seconds in 1 second intervals
    [Description("Use Time")]
    UseTime = 1,

    [Description("Reset to Load Time")]
    ResetToLoadTime = 254,

    [Description("Use Load Time")]
    UseLoadTime = 255
}; 
