/*
 * Byte for the LMLS-105 setting: 0 ignores it, 1 follows it, and 2 follows it only when not
 * occupied.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum LS105ModeEnum : byte
{
    [Description("Ignore LMLS-105")]
    Ignore = 0,

    [Description("Follow LMLS-105")]
    Follow = 1,

    /// <summary>
    /// Follow if not occupied
    /// </summary>
    [Description("Follow if not occupied")]
    FollowNotOccupied = 2
};
