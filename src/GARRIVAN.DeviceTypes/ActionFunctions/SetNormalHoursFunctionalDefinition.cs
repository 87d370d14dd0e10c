/*
 * Defines an action with no fields of its own and an empty description.
 */
namespace GARRIVAN.DeviceTypes.ActionFunctions;

public class SetNormalHoursFunctionalDefinition : FunctionalDefinition
{
    public override string ToDescription()
    {
        return string.Empty;
    }
}
