/*
 * Daylighting modes 0 to 3; Follower and Leader are the closed-loop roles, per their Descriptions.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    public enum WirelessDaylightingMode
    {
        [Description("Off")] Off = 0x00,
        [Description("Open Loop")] OpenLoop = 0x01,
        [Description("Closed Loop Follower")] Follower = 0x02,
        [Description("Closed Loop Leader")] Leader = 0x03,
    }
}
