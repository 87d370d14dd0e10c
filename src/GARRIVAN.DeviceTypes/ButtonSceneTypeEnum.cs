/*
 * Button scene type stored as one byte: Basic is 0 and Advanced is 1.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum ButtonSceneTypeEnum : byte
{
    [Description("Basic")]
    Basic = 0,

    [Description("Advanced")]
    Advanced = 1
};
