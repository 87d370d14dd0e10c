using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// 0xFF marks an unknown mode, distinct from None at 0.
/// </summary>
public enum LoadShedMode : byte
{
    /// <summary>
    /// Ignores load shed requests
    /// </summary>
    [Description("None")]
    None = 0,

    /// <summary>
    /// Override allowed
    /// </summary>
    [Description("Override Allowed")]
    OverrideAllowed = 1,

    /// <summary>
    /// Override forbidden
    /// </summary>
    [Description("Override Forbidden")]
    OverrideForbidden = 2,

    /// <summary>
    /// Unknown
    /// </summary>
    [Description("Unknown")]
    Unknown = 0xFF
};
