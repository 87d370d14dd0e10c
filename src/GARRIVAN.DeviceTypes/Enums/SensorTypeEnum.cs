/*
 * Sensor type codes 0–2, with 0 (PassiveIR) as the default value.
 */
namespace GARRIVAN.DeviceTypes.Enums
{
    public enum SensorTypeEnum
    {
        PassiveIR = 0x00,
        UltraSonic = 0x01,
        Dual = 0x02
    }
}
