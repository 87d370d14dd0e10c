using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// An astronomical-clock group of a bridge, over its Astro row.
/// </summary>
public class Astro
{
    internal readonly AstroRow astroRow;

    internal Astro(AstroRow astroRow)
    {
        this.astroRow = astroRow;
    }

    public byte Slot => astroRow.Slot;
}
