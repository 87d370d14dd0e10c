namespace GARRIVAN.Domain.Components;

using GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Interface that is used in the LMEQTypedComponent.
/// </summary>
public interface ILMEQItem
{
    /// <summary>
    /// Exposes the LMEQ this item belongs to; it is read-only.
    /// </summary>
    LMEQ Lmeq { get; }

    string Description { get; set; }

    int PagePosition { get; set; }

    int FavoritesPosition { get; set; }
}
