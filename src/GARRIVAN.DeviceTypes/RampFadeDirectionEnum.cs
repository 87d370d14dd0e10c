/*
 * Byte ramp or fade direction: None is 0, Up 1, Down 2.
 */
namespace GARRIVAN.DeviceTypes
{
    public enum RampFadeDirectionEnum : byte
    {
        None = 0x00,
        Up = 0x01,
        Down = 0x02,
    }
}
