using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GARRIVAN.DeviceTypes;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// The LMLS-600 daylight sensor: the daylighting settings and the LMLS600 row; the raw readings come from the device.
/// </summary>
public class Daylighting600 : Daylighting
{
    /// <summary>
    /// Internal, so other domain classes can reach the LMLS600 row directly. Changes made that way
    /// raise no notice from this object.
    /// </summary>
    internal readonly LMLS600Row lmls600Row;
    /// <summary>
    /// These three raw readings are held only here and are never written to the LMLS600 row.
    /// </summary>
    private ushort _rawMaxElecLight600;
    private byte _rawMaxELCircuitBPercent;
    private ushort _rawDaylightRatio;

    /// <summary>
    /// The base class takes the shared daylighting row, and this class adds the row holding the
    /// LMLS-600 settings.
    /// </summary>
    internal Daylighting600(Project project, DaylightingRow daylightingRow, LMLS600Row lmls600Row) : base(project, daylightingRow)
    {
        this.lmls600Row = lmls600Row;
    }

    public ushort MinimumCOVUpdateX10Secondary
    {
        get => lmls600Row.MinimumCOVUpdateX10Secondary;
        set
        {
            if (MinimumCOVUpdateX10Secondary == value) return;
            lmls600Row.MinimumCOVUpdateX10Secondary = value;
            NotifyPropertyChanged();
        }
    }

    public byte MinimumTimeUpdateSecondary
    {
        get => lmls600Row.MinimumTimeUpdateSecondary;
        set
        {
            if (MinimumTimeUpdateSecondary == value) return;
            lmls600Row.MinimumTimeUpdateSecondary = value;
            NotifyPropertyChanged();
        }
    }

    public int SensorFailLoadKey
    {
        // A null key reads as 0. Writing 0 while the key is null returns early and leaves the null
        // in place. Any other value is stored as given.
        get => lmls600Row.IsSensorFailLoadKeyNull() ? 0 : lmls600Row.SensorFailLoadKey;
        set
        {
            if (SensorFailLoadKey == value) return;
            lmls600Row.SensorFailLoadKey = value;
            NotifyPropertyChanged();
        }
    }

    public int ParamFailLoadKey
    {
        // Same null handling as SensorFailLoadKey: a null key reads as 0, and writing 0 over a
        // null stores nothing.
        get => lmls600Row.IsParamFailLoadKeyNull() ? 0 : lmls600Row.ParamFailLoadKey;
        set
        {
            if (ParamFailLoadKey == value) return;
            lmls600Row.ParamFailLoadKey = value;
            NotifyPropertyChanged();
        }
    }

    public byte RecommThresh
    {
        get => lmls600Row.RecommThresh;
        set
        {
            if (RecommThresh == value) return;
            lmls600Row.RecommThresh = value;
            NotifyPropertyChanged();
        }
    }

    public byte RecommTimeDelay
    {
        get => lmls600Row.RecommTimeDelay;
        set
        {
            if (RecommTimeDelay == value) return;
            lmls600Row.RecommTimeDelay = value;
            NotifyPropertyChanged();
        }
    }

    public byte DiagnosticFlags
    {
        get => lmls600Row.DiagnosticFlags;
        set
        {
            if (DiagnosticFlags == value) return;
            lmls600Row.DiagnosticFlags = value;
            NotifyPropertyChanged();
        }
    }

    public byte DimSetPtPercent
    {
        get => lmls600Row.DimSetPtPercent;
        set
        {
            if (DimSetPtPercent == value) return;
            lmls600Row.DimSetPtPercent = value;
            NotifyPropertyChanged();
        }
    }

    public byte OnSetPtPercent
    {
        get => lmls600Row.OnSetPtPercent;
        set
        {
            if (OnSetPtPercent == value) return;
            lmls600Row.OnSetPtPercent = value;
            NotifyPropertyChanged();
        }
    }

    public byte LoopCorrThreshAbs
    {
        get => lmls600Row.LoopCorrThreshAbs;
        set
        {
            if (LoopCorrThreshAbs == value) return;
            lmls600Row.LoopCorrThreshAbs = value;
            NotifyPropertyChanged();
        }
    }

    public byte LoopCorrThreshRel
    {
        get => lmls600Row.LoopCorrThreshRel;
        set
        {
            if (LoopCorrThreshRel == value) return;
            lmls600Row.LoopCorrThreshRel = value;
            NotifyPropertyChanged();
        }
    }

    public bool IsOpenLoopOnly
    {
        get => lmls600Row.IsOpenLoopOnly;
        set
        {
            if (IsOpenLoopOnly == value) return;
            lmls600Row.IsOpenLoopOnly = value;
            NotifyPropertyChanged();
        }
    }

    public byte ParamFailThreshPer
    {
        get => lmls600Row.ParamFailThreshPer;
        set
        {
            if (ParamFailThreshPer == value) return;
            lmls600Row.ParamFailThreshPer = value;
            NotifyPropertyChanged();
        }
    }

    public ushort RawMaxElecLight600
    {
        get => _rawMaxElecLight600;
        set
        {
            // Equals on two values of the same type compares them by value, matching == for these
            // fields.
            if (Equals(_rawMaxElecLight600, value)) return;
            _rawMaxElecLight600 = value;
            NotifyPropertyChanged();
        }
    }

    public byte RawMaxELCircuitBPercent
    {
        get => _rawMaxELCircuitBPercent;
        set
        {
            if (Equals(_rawMaxELCircuitBPercent, value)) return;
            _rawMaxELCircuitBPercent = value;
            NotifyPropertyChanged();
        }
    }

    public ushort RawDaylightRatio
    {
        get => _rawDaylightRatio;
        set
        {
            if (Equals(_rawDaylightRatio, value)) return;
            _rawDaylightRatio = value;
            NotifyPropertyChanged();
        }
    }
}
