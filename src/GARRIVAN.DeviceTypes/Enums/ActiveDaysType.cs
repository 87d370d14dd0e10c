/*
 * Day-activity states with implicit values 0 to 3 in declaration order, so reordering members
 * changes their values.
 */
namespace GARRIVAN.DeviceTypes.Enums
{
    public enum ActiveDaysType
    {
        Inactive,
        Active,
        Odd,
        Even,
    }
}
