using GARRIVAN.DeviceTypes;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// The button parameters the device reports (ParseButtonParams): rates, presets, fade times and
/// event priority over the Button row; timer and scene lock, which the row has no column for,
/// are kept while the project is open.
/// </summary>
public partial class Button
{
    /// <summary>
    /// These three fields live only on this object and are never written to buttonRow, so every new
    /// Button starts with 0 and false for them.
    /// </summary>
    private byte timer;
    private bool useLoadTimer;
    private bool sceneLocked;

    public PriorityLevelEnum EventPriority
    {
        // Unlike the other row-backed parameters, EventPriority is read without a null check.
        get => buttonRow.EventPriority;
        set { if (EventPriority != value) { buttonRow.EventPriority = value; NotifyPropertyChanged(); } }
    }

    public byte FadeRate
    {
        // A null column reads as 0. Setting 0 then matches the getter and returns early, so the
        // column stays null instead of storing 0.
        get => buttonRow.IsFadeRateNull() ? (byte)0 : buttonRow.FadeRate;
        set { if (FadeRate != value) { buttonRow.FadeRate = value; NotifyPropertyChanged(); } }
    }

    public FadeRateEnum FadeRateMode
    {
        // A null mode reads as Default. Assigning Default to an unset row is skipped the same way,
        // so the column stays null.
        get => buttonRow.IsFadeRateModeIntNull() ? FadeRateEnum.Default : buttonRow.FadeRateMode;
        set { if (FadeRateMode != value) { buttonRow.FadeRateMode = value; NotifyPropertyChanged(); } }
    }

    public byte RampRate
    {
        get => buttonRow.IsRampRateNull() ? (byte)0 : buttonRow.RampRate;
        set { if (RampRate != value) { buttonRow.RampRate = value; NotifyPropertyChanged(); } }
    }

    public RampRateEnum RampRateMode
    {
        get => buttonRow.IsRampRateModeIntNull() ? RampRateEnum.Default : buttonRow.RampRateMode;
        set { if (RampRateMode != value) { buttonRow.RampRateMode = value; NotifyPropertyChanged(); } }
    }

    public byte PresetOn
    {
        get => buttonRow.IsPresetOnNull() ? (byte)0 : buttonRow.PresetOn;
        set { if (PresetOn != value) { buttonRow.PresetOn = value; NotifyPropertyChanged(); } }
    }

    public bool IsPresetOnLNZ
    {
        // A null flag reads as false, and assigning false leaves it null.
        get => !buttonRow.IsIsPresetOnLNZNull() && buttonRow.IsPresetOnLNZ;
        set { if (IsPresetOnLNZ != value) { buttonRow.IsPresetOnLNZ = value; NotifyPropertyChanged(); } }
    }

    public byte PresetOff
    {
        get => buttonRow.IsPresetOffNull() ? (byte)0 : buttonRow.PresetOff;
        set { if (PresetOff != value) { buttonRow.PresetOff = value; NotifyPropertyChanged(); } }
    }

    public bool IsPresetOffRel
    {
        get => !buttonRow.IsIsPresetOffRelNull() && buttonRow.IsPresetOffRel;
        set { if (IsPresetOffRel != value) { buttonRow.IsPresetOffRel = value; NotifyPropertyChanged(); } }
    }

    public byte FadeTimeOn
    {
        get => buttonRow.IsFadeTimeOnNull() ? (byte)0 : buttonRow.FadeTimeOn;
        set { if (FadeTimeOn != value) { buttonRow.FadeTimeOn = value; NotifyPropertyChanged(); } }
    }

    public bool UseLoadFTOn
    {
        get => !buttonRow.IsUseLoadFTOnNull() && buttonRow.UseLoadFTOn;
        set { if (UseLoadFTOn != value) { buttonRow.UseLoadFTOn = value; NotifyPropertyChanged(); } }
    }

    public byte FadeTimeOff
    {
        get => buttonRow.IsFadeTimeOffNull() ? (byte)0 : buttonRow.FadeTimeOff;
        set { if (FadeTimeOff != value) { buttonRow.FadeTimeOff = value; NotifyPropertyChanged(); } }
    }

    public bool UseLoadFTOff
    {
        get => !buttonRow.IsUseLoadFTOffNull() && buttonRow.UseLoadFTOff;
        set { if (UseLoadFTOff != value) { buttonRow.UseLoadFTOff = value; NotifyPropertyChanged(); } }
    }

    public byte Timer
    {
        get => timer;
        set { if (timer != value) { timer = value; NotifyPropertyChanged(); } }
    }

    public bool UseLoadTimer
    {
        get => useLoadTimer;
        set { if (useLoadTimer != value) { useLoadTimer = value; NotifyPropertyChanged(); } }
    }

    public bool SceneLocked
    {
        get => sceneLocked;
        set { if (sceneLocked != value) { sceneLocked = value; NotifyPropertyChanged(); } }
    }
}
