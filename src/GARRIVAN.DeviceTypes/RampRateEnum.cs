using System.ComponentModel;

namespace GARRIVAN.DeviceTypes
{
    /// <summary>
    /// UseLoadFadeRate is 255, leaving values 2 to 254 with no named meaning.
    /// </summary>
    public enum RampRateEnum
    {
        [Description("Immediate")] Immediate = 0,
        [Description("Use Ramp Rate")] UseRampRate = 1,
        [Description("Use Load Fade Rate")] UseLoadFadeRate = 255,
        /// <summary>
        /// Kept for a ramp rate byte that matches no other member (a plain rate).
        /// </summary>
        [Description("Default")] Default = -1
    }
}
