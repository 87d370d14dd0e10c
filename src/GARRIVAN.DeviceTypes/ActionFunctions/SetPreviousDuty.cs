/*
 * Stores a six-bit fade time in bits 8-13 of row.var_1, with FTime as a second name for it. A
 * level byte in bits 0-7 is written only by SetDefaultValues, through a private write-only
 * property.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace GARRIVAN.DeviceTypes.ActionFunctions;

public class SetPreviousDuty : WirelessLoadFunctionalDefinition
{
    private const UInt64 FADE_MASK = 0x3F;
    private const Int32 FADE_LOCATION = 8;
    private const UInt64 VAL_MASK = 0xFF;
    private const UInt64 LAST_NON_ZERO = 0xF0;

    [Display(Name = "Fade Time", Order = 2)]
    [Description("The time that elapses while a load attempts to reach the defined level")]
    public ulong FadeTime
    {
        get => (row.var_1 >> FADE_LOCATION) & FADE_MASK;
        set
        {
            row.var_1 = (row.var_1 & ~(FADE_MASK << FADE_LOCATION)) | (value << FADE_LOCATION);
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Display(Name = "Time", Order = 3)]
    public ulong FTime
    {
        get => FadeTime;
        set => FadeTime = value;
    }

    private ulong Level
    {
        set
        {
            row.var_1 = (row.var_1 & ~VAL_MASK) | value;
            row.saved = row.RowModifiedSavedValue;
        }
    }
    
    public override void SetDefaultValues()
    {
        // Defaults the fade to 1 and writes LAST_NON_ZERO into the level byte. The level never
        // appears in ToDescription.
        FadeTime = 1;
        Level = LAST_NON_ZERO;
    }

    public override string ToDescription()
    {
        return $"Fade Time: {FadeTime}";
    }
}
