/*
 * Dimming phase as an int: 0 is forward, 1 is reverse and 2 is automatic.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum DimmingPhaseEnum : int
{
    [Description("Forward")]
    Forward = 0,

    [Description("Reverse")]
    Reverse = 1,

    [Description("Automatic")]
    Automatic = 2
};
