/*
 * Exposes a 6-bit fade time in bits 8-13 of row.var_1 for a toggle-output action, mirrored by
 * FFade. ToDescription reads 63 and 62 as the load-fade-time and load-fade-rate markers.
 */
using GARRIVAN.DeviceTypes.ActionFunctions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace GARRIVAN.DeviceTypes.ActionFunctions
{
    /// <summary>
    /// Toggle Output Action Function Definition.
    /// </summary>
    /// <inheritdoc />
    public class ToggleOutputDefinition : WirelessLoadFunctionalDefinition
    {
        /// <summary>
        /// Get or set the FadeTime.
        /// </summary>
        [Display(Name = "Fade Time", Order = 2)]
        [Description("The time that elapses while a load attempts to reach the defined level")]
        public ulong FadeTime
        {
            get { return (row.var_1 >> 8) & 0x3F; }
            set
            {
                // Masking to 6 bits before the shift leaves neighbouring bits of var_1 untouched;
                // 64 is stored as 0.
                row.var_1 = (row.var_1 & ~(0x3FUL << 8)) | ((value & 0x3F) << 8);
                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Time", Order = 3)]
        public ulong FFade
        {
            // Second editor entry reading and writing the same six bits.
            get { return FadeTime; }
            set { FadeTime = value; }
        }


        public override void SetDefaultValues()
        {
            // Resets only bits 8-13, leaving the rest of var_1 as it was.
            FadeTime = 0;
        }

        public override string ToDescription()
        {
            if (this.FadeTime == 63)
                return $"Use Load Fade Time";
            if (this.FadeTime == 62)
                return $"Use Load Fade Rate";
            return $"Fade Time: {FadeTime}";
        }
    }
}
