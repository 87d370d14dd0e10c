/*
 * Defines an action with no fields of its own whose description is empty.
 */
namespace GARRIVAN.DeviceTypes.ActionFunctions;

public class SetAfterHoursFunctionalDefinition : FunctionalDefinition
{
    public override string ToDescription()
    {
        return string.Empty;
    }
}
