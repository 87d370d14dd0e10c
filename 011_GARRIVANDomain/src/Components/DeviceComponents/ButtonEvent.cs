using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// A button event of a bridge, over its ButtonEvent row.
/// </summary>
public class ButtonEvent
{
    internal readonly ButtonEventRow buttonEventRow;

    internal ButtonEvent(ButtonEventRow buttonEventRow)
    {
        this.buttonEventRow = buttonEventRow;
    }
}
