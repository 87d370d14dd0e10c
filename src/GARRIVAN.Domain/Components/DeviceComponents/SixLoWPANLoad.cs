using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GARRIVAN.DeviceTypes;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// A load of a wireless (6LoWPAN) device: the settings are kept in its Loads row, the status read from the device in the object.
/// </summary>
public class SixLoWPANLoad : Load
{
    /// <summary>
    /// These four readings live only in fields, not in the Loads row, so they start at 0 and are
    /// never written to the row.
    /// </summary>
    private double _dLHDaylightOnReading;
    private double _dLHDaylightOffReading;
    private double _dLHUserLightsOn;
    private double _dLHUserLightsOff;

    /// <summary>
    /// The Loads row is held by the base class; the properties below read loadRow from there.
    /// </summary>
    internal SixLoWPANLoad(Project project, LoadsRow loadRow) : base(project, loadRow)
    {
    }

    public int DLHResponsiveness
    {
        get => loadRow.DLHResponsiveness;
        set
        {
            // The row-backed settings skip equal values, so only a real change writes the row and
            // notifies.
            if (DLHResponsiveness == value) return;
            loadRow.DLHResponsiveness = value;
            NotifyPropertyChanged();
        }
    }

    public ushort ShedMax
    {
        get => loadRow.ShedMax;
        set
        {
            if (ShedMax == value) return;
            loadRow.ShedMax = value;
            NotifyPropertyChanged();
        }
    }

    public byte ShedLevel
    {
        get => loadRow.ShedLevel;
        set
        {
            if (ShedLevel == value) return;
            loadRow.ShedLevel = value;
            NotifyPropertyChanged();
        }
    }

    public byte RelayContactPulseSeconds
    {
        get => loadRow.RelayContactPulseSeconds;
        set
        {
            if (RelayContactPulseSeconds == value) return;
            loadRow.RelayContactPulseSeconds = value;
            NotifyPropertyChanged();
        }
    }

    public byte ShedMode
    {
        get => loadRow.ShedMode;
        set
        {
            if (ShedMode == value) return;
            loadRow.ShedMode = value;
            NotifyPropertyChanged();
        }
    }

    public double DLHDaylightOnReading
    {
        get => _dLHDaylightOnReading;
        set
        {
            // Equals treats NaN as equal to NaN, unlike ==, so assigning NaN twice notifies only
            // once.
            if (Equals(_dLHDaylightOnReading, value)) return;
            _dLHDaylightOnReading = value;
            NotifyPropertyChanged();
        }
    }

    public double DLHDaylightOffReading
    {
        get => _dLHDaylightOffReading;
        set
        {
            if (Equals(_dLHDaylightOffReading, value)) return;
            _dLHDaylightOffReading = value;
            NotifyPropertyChanged();
        }
    }

    public double DLHUserLightsOn
    {
        get => _dLHUserLightsOn;
        set
        {
            if (Equals(_dLHUserLightsOn, value)) return;
            _dLHUserLightsOn = value;
            NotifyPropertyChanged();
        }
    }

    public double DLHUserLightsOff
    {
        get => _dLHUserLightsOff;
        set
        {
            if (Equals(_dLHUserLightsOff, value)) return;
            _dLHUserLightsOff = value;
            NotifyPropertyChanged();
        }
    }
}
