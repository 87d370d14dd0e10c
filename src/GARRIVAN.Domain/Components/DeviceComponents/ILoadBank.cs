using GARRIVAN.DeviceTypes;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Interface for defining load banks on a device
/// </summary>
public interface ILoadBank : IDeviceComponent
{
    /// <summary>
    /// Gets or sets the type of the load bank
    /// </summary>
    BankTypeEnum BankType { get; set; }

    /// <summary>
    /// Gets or sets the index of the load bank
    /// </summary>
    int Index { get; set; }
}
