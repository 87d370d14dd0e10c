/*
 * With no explicit values, members are 0–3 in declaration order, and NewImage is the default.
 */
namespace GARRIVAN.DeviceTypes.Enums
{
    public enum LockScreenImageActionEnum
    {
        NewImage,
        DefaultImage,
        RecoverImage,
        NoChange
    }
}
