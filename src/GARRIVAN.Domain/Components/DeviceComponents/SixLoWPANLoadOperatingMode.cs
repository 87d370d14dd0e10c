using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using GARRIVAN.DeviceTypes;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// One operating mode (normal or after hours) of a wireless load, over its LoadOperatingMode row.
/// </summary>
public class SixLoWPANLoadOperatingMode : DeviceComponent, INotifyPropertyChanged
{
    /// <summary>
    /// Readonly, so the wrapper stays tied to one row, and every setting below reads and writes it
    /// with no null handling.
    /// </summary>
    internal readonly LoadOperatingModeRow operatingModeRow;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    internal SixLoWPANLoadOperatingMode(Project project, LoadOperatingModeRow operatingModeRow) : base(project)
    {
        // No null check: a null row fails on the first property access, not here.
        this.operatingModeRow = operatingModeRow;
    }

    /// <summary>
    /// True for the normal-hours mode, false for the after-hours mode.
    /// </summary>
    public bool IsNormalHours => operatingModeRow.OperatingMode == OperatingModeEnum.NormalHours;

    public byte DimMax
    {
        get => operatingModeRow.DimMax;
        set
        {
            // Every setter here follows the same rule: an equal value returns early, with nothing
            // written and no PropertyChanged raised.
            if (DimMax == value) return;
            operatingModeRow.DimMax = value;
            // The event fires after the row write, so a handler reading DimMax sees the new value.
            NotifyPropertyChanged();
        }
    }

    public byte DimMin
    {
        get => operatingModeRow.DimMin;
        set
        {
            // DimMin is not checked against DimMax, so either can be set past the other.
            if (DimMin == value) return;
            operatingModeRow.DimMin = value;
            NotifyPropertyChanged();
        }
    }

    public int OccupancyTimeout
    {
        get => operatingModeRow.OccupancyTimeout;
        set
        {
            if (OccupancyTimeout == value) return;
            operatingModeRow.OccupancyTimeout = value;
            NotifyPropertyChanged();
        }
    }

    public SensorModeEnum SensorMode
    {
        get => operatingModeRow.SensorMode;
        set
        {
            if (SensorMode == value) return;
            operatingModeRow.SensorMode = value;
            NotifyPropertyChanged();
        }
    }

    public WirelessDaylightingMode DLHMode
    {
        get => operatingModeRow.DLHMode;
        set
        {
            if (DLHMode == value) return;
            operatingModeRow.DLHMode = value;
            NotifyPropertyChanged();
        }
    }

    public int DLHMin
    {
        get => operatingModeRow.DLHMin;
        set
        {
            // DLHMin and DLHTarget are stored independently, and nothing here keeps the minimum
            // below the target.
            if (DLHMin == value) return;
            operatingModeRow.DLHMin = value;
            NotifyPropertyChanged();
        }
    }

    public int DLHTarget
    {
        get => operatingModeRow.DLHTarget;
        set
        {
            if (DLHTarget == value) return;
            operatingModeRow.DLHTarget = value;
            NotifyPropertyChanged();
        }
    }

    public byte FadeTime
    {
        get => operatingModeRow.FadeTime;
        set
        {
            if (FadeTime == value) return;
            // FadeTime and FadeRate are separate columns, and neither setter updates the other.
            operatingModeRow.FadeTime = value;
            NotifyPropertyChanged();
        }
    }

    public bool BlinkWarn
    {
        get => operatingModeRow.BlinkWarn;
        set
        {
            // BlinkWarnGrace is kept when BlinkWarn turns false; switching the warning off does
            // not clear it.
            if (BlinkWarn == value) return;
            operatingModeRow.BlinkWarn = value;
            NotifyPropertyChanged();
        }
    }

    public byte BlinkWarnGrace
    {
        get => operatingModeRow.BlinkWarnGrace;
        set
        {
            if (BlinkWarnGrace == value) return;
            operatingModeRow.BlinkWarnGrace = value;
            NotifyPropertyChanged();
        }
    }

    public byte Restore
    {
        get => operatingModeRow.Restore;
        set
        {
            if (Restore == value) return;
            operatingModeRow.Restore = value;
            NotifyPropertyChanged();
        }
    }

    public byte PresetLevel
    {
        get => operatingModeRow.PresetLevel;
        set
        {
            if (PresetLevel == value) return;
            operatingModeRow.PresetLevel = value;
            NotifyPropertyChanged();
        }
    }

    public byte TransitionLevel
    {
        get => operatingModeRow.TransitionLevel;
        set
        {
            if (TransitionLevel == value) return;
            operatingModeRow.TransitionLevel = value;
            NotifyPropertyChanged();
        }
    }

    public byte TransitionType
    {
        get => operatingModeRow.TransitionType;
        set
        {
            if (TransitionType == value) return;
            operatingModeRow.TransitionType = value;
            NotifyPropertyChanged();
        }
    }

    public DaylightingOverrideModeEnum DLHOverrideMode
    {
        get => operatingModeRow.DLHOverrideMode;
        set
        {
            if (DLHOverrideMode == value) return;
            operatingModeRow.DLHOverrideMode = value;
            NotifyPropertyChanged();
        }
    }

    public int DLHOverrideDuration
    {
        get => operatingModeRow.DLHOverrideDuration;
        set
        {
            // The duration is stored whatever DLHOverrideMode holds.
            if (DLHOverrideDuration == value) return;
            operatingModeRow.DLHOverrideDuration = value;
            NotifyPropertyChanged();
        }
    }

    public byte RelayLevelActive
    {
        get => operatingModeRow.RelayLevelActive;
        set
        {
            // The active and inactive relay levels are independent columns; setting one leaves the
            // other as stored.
            if (RelayLevelActive == value) return;
            operatingModeRow.RelayLevelActive = value;
            NotifyPropertyChanged();
        }
    }

    public byte RelayLevelInactive
    {
        get => operatingModeRow.RelayLevelInactive;
        set
        {
            if (RelayLevelInactive == value) return;
            operatingModeRow.RelayLevelInactive = value;
            NotifyPropertyChanged();
        }
    }

    public byte OverrideTimeout
    {
        get => operatingModeRow.OverrideTimeout;
        set
        {
            if (OverrideTimeout == value) return;
            operatingModeRow.OverrideTimeout = value;
            NotifyPropertyChanged();
        }
    }

    public byte TempAutoOnSec
    {
        get => operatingModeRow.TempAutoOnSec;
        set
        {
            if (TempAutoOnSec == value) return;
            operatingModeRow.TempAutoOnSec = value;
            NotifyPropertyChanged();
        }
    }

    public InputModeEnum ButtonAutoMode
    {
        get => operatingModeRow.ButtonAutoMode;
        set
        {
            if (ButtonAutoMode == value) return;
            operatingModeRow.ButtonAutoMode = value;
            NotifyPropertyChanged();
        }
    }

    public byte RelinquishLevel
    {
        get => operatingModeRow.RelinquishLevel;
        set
        {
            if (RelinquishLevel == value) return;
            operatingModeRow.RelinquishLevel = value;
            NotifyPropertyChanged();
        }
    }

    public byte FadeRate
    {
        get => operatingModeRow.FadeRate;
        set
        {
            if (FadeRate == value) return;
            operatingModeRow.FadeRate = value;
            NotifyPropertyChanged();
        }
    }
}
