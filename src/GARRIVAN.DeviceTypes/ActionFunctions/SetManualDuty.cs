/*
 * Reuses every field and default of SetAutoDuty unchanged under a separate type.
 */
namespace GARRIVAN.DeviceTypes.ActionFunctions;

public class SetManualDuty : SetAutoDuty
{
}
