/*
 * Exposes a 6-bit fade time held in bits 8-13 of row.var_1 for a toggle-dim action. FFade gives
 * the editor a second entry for the same value. ToDescription treats 63 and 62 as markers for the
 * load's own fade time or fade rate.
 */
using GARRIVAN.DeviceTypes.ActionFunctions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace GARRIVAN.DeviceTypes.ActionFunctions
{
    /// <summary>
    /// Toggle Dim Action Function Definition.
    /// </summary>
    /// <inheritdoc />
    public class ToggleDimFunctionalDefinition : WirelessLoadFunctionalDefinition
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
                // The value is masked to 6 bits before shifting, so 70 is stored and read back as
                // 6; only 0-63 round-trip.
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
            // Clears only row.Flag and row.FlagMask; the fade bits in var_1 keep whatever they
            // held.
            row.Flag = 0;
            row.FlagMask = 0;
        }

        public override string ToDescription()
        {
            if (FadeTime == 63)
                return $"Use Load Fade Time";
            if (FadeTime == 62)
                return $"Use Load Fade Rate";

            return $"Fade Time: {FadeTime}";
        }
    }
}
