using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Used to indicate Channel. This enum refers to Channel that is higher than or equal to 256
/// </summary>
public enum ChannelEnum : int
{
    /// <summary>
    /// Although the summary speaks of channels at or above 256, these members hold 0 to 2 only.
    /// </summary>
    [Description("A")]
    ChannelA = 0,

    [Description("B")]
    ChannelB = 1,

    [Description("C")]
    ChannelC = 2
};
