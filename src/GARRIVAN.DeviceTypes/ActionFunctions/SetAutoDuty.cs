/*
 * Stores a target level in the low byte of row.var_1 and a six-bit fade time in bits 8-13, marking
 * the row modified on each write. TLevel and BehaviorMode are further names for the level byte.
 * FTime and FadeMode are further names for the fade field. All of these names edit the same bits.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace GARRIVAN.DeviceTypes.ActionFunctions;

public class SetAutoDuty : WirelessLoadFunctionalDefinition
{
    private const UInt64 VAL_MASK = 0xFF;
    private const UInt64 FADE_MASK = 0x3F;
    private const Int32 FADE_LOCATION = 8;


    [Display(Name = "Target Level", Order = 2)]
    [Description("The level the load will go to")]
    public ulong TargetLevel
    {
        get => (row.var_1 & VAL_MASK);
        set
        {
            row.var_1 = (row.var_1 & ~VAL_MASK) | value;
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Display(Name = "Level", Order = 3)]
    public ulong TLevel
    {
        get => TargetLevel;
        set => TargetLevel = value;
    }

    [Display(Name = "Behavior Mode", Order = 4)]
    [Description("Configure devices operating mode behavior")]
    public ulong BehaviorMode
    {
        get => TargetLevel;
        set => TargetLevel = value;
    }

    [Display(Name = "Fade Time", Order = 5)]
    [Description("The time that elapses while a load attempts to reach the defined level")]
    public ulong FadeTime
    {
        // Six bits at offset 8, so the readable range is 0-63.
        get => (row.var_1 >> FADE_LOCATION) & FADE_MASK;
        set
        {
            row.var_1 = (row.var_1 & ~(FADE_MASK << FADE_LOCATION)) | (value << FADE_LOCATION);
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Display(Name = "Time", Order = 6)]
    public ulong FTime
    {
        get => FadeTime;
        set => FadeTime = value;
    }


    [Display(Name = "Fade Mode", Order = 7)]
    public ulong FadeMode
    {
        get => FadeTime;
        set => FadeTime = value;
    }
    
    public override void SetDefaultValues()
    {
        TargetLevel = 0;
        FadeTime = 0;
    }
    
    /// <summary>
    /// A level byte of 255, every bit of VAL_MASK, is shown as "Relinquish"; any other value is
    /// printed as a number.
    /// </summary>
    public override string GetLoadLevelDisplay() => "Level = " + (TLevel == VAL_MASK ? "Relinquish" : $"{TLevel}");

    public override string ToDescription()
    {
        return $"Target Level: {TargetLevel}, Fade Time: {FadeTime}";
    }
}
