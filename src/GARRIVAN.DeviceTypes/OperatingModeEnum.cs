using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;
/// <summary>
/// Zero means normal hours.
/// </summary>
public enum OperatingModeEnum : byte
{
    /// <summary>
    /// Normal hours
    /// </summary>
    [Description("Normal Hours")]
    NormalHours = 0,

    /// <summary>
    /// After hours
    /// </summary>
    [Description("After Hours")]
    AfterHours = 1
};
