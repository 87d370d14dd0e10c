using System.ComponentModel;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Options for a BacnetProperty type
/// </summary>
public enum BacnetOption
{
    /// <summary>
    /// The property can be read only
    /// </summary>
    [Description("Read Only")]
    ReadOnly,

    /// <summary>
    /// The property can be read or written
    /// </summary>
    [Description("Read and Write")]
    ReadWrite,

    /// <summary>
    /// The property is not shown
    /// </summary>
    [Description("Not Shown")]
    NotShown
}
