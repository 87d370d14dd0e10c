/*
 * Byte-sized peak-current states: 0 for normal operation, and 1–3 for abnormal current while
 * ramping up, ramping down or idle.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes.Enums
{
    public enum PeakCurrentTrigger : byte
    {
        [Description("Normal Operation")] NormalOperation = 0X00,
        [Description("Abnormal Current Ramping Up")] AbnormalCurrentRampingUp = 0X01,
        [Description("Abnormal Current Ramping Down")] AbnormalCurrentRampingDown = 0X02,
        [Description("Abnormal Current Idle")] AbnormalCurrentIdel = 0X03,
    }
}
