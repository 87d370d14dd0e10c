using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.NetworkDeviceComponents;

/// <summary>
/// A wireless (6LoWPAN) network of a gateway, over its Network row.
/// </summary>
public class SixLoWPAN
{
    internal readonly NetworkRow networkRow;

    internal SixLoWPAN(NetworkRow networkRow)
    {
        this.networkRow = networkRow;
    }

    /// <summary>
    /// The name of the network (its PAN name).
    /// </summary>
    public string Name
    {
        get => networkRow.Name;
        set => networkRow.Name = value;
    }

    /// <summary>
    /// The id of the gateway that runs the network.
    /// </summary>
    public string LMBRID => networkRow.LMBRID;
}
