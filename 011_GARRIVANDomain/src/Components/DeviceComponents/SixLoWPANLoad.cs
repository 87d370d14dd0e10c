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
    private byte _activeLevel;
    private byte _lNZLevel;
    private OperatingModeEnum _currentOperatingMode;
    private DateTime _lastStatusReadTimestamp;
    private double _dLHDaylightOnReading;
    private double _dLHDaylightOffReading;
    private double _dLHUserLightsOn;
    private double _dLHUserLightsOff;

    internal SixLoWPANLoad(Project project, LoadsRow loadRow) : base(project, loadRow)
    {
    }

    /// <summary>
    /// The levels the load holds at each of its 17 priorities, as last read from the device.
    /// </summary>
    public byte[] PriorityLevels { get; set; } = new byte[17];

    public int DLHResponsiveness
    {
        get => loadRow.DLHResponsiveness;
        set
        {
            if (DLHResponsiveness == value) return;
            loadRow.DLHResponsiveness = value;
            NotifyPropertyChanged();
        }
    }

    public bool IsOutputInverted
    {
        get => loadRow.IsOutputInverted;
        set
        {
            if (IsOutputInverted == value) return;
            loadRow.IsOutputInverted = value;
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

    public byte BurnInTime
    {
        get => loadRow.BurnInTime;
        set
        {
            if (BurnInTime == value) return;
            loadRow.BurnInTime = value;
            NotifyPropertyChanged();
        }
    }

    public LoadTypeEnum LoadType
    {
        get => loadRow.LoadType;
        set
        {
            if (LoadType == value) return;
            loadRow.LoadType = value;
            NotifyPropertyChanged();
        }
    }

    public bool IsOutOfService
    {
        get => loadRow.IsOutOfService;
        set
        {
            if (IsOutOfService == value) return;
            loadRow.IsOutOfService = value;
            NotifyPropertyChanged();
        }
    }

    public byte CalibrationLowLimit
    {
        get => loadRow.CalibrationLowLimit;
        set
        {
            if (CalibrationLowLimit == value) return;
            loadRow.CalibrationLowLimit = value;
            NotifyPropertyChanged();
        }
    }

    public byte CalibrationHighLimit
    {
        get => loadRow.CalibrationHighLimit;
        set
        {
            if (CalibrationHighLimit == value) return;
            loadRow.CalibrationHighLimit = value;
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

    public byte ActiveLevel
    {
        get => _activeLevel;
        set
        {
            if (Equals(_activeLevel, value)) return;
            _activeLevel = value;
            NotifyPropertyChanged();
        }
    }

    public byte LNZLevel
    {
        get => _lNZLevel;
        set
        {
            if (Equals(_lNZLevel, value)) return;
            _lNZLevel = value;
            NotifyPropertyChanged();
        }
    }

    public OperatingModeEnum CurrentOperatingMode
    {
        get => _currentOperatingMode;
        set
        {
            if (Equals(_currentOperatingMode, value)) return;
            _currentOperatingMode = value;
            NotifyPropertyChanged();
        }
    }

    public DateTime LastStatusReadTimestamp
    {
        get => _lastStatusReadTimestamp;
        set
        {
            if (Equals(_lastStatusReadTimestamp, value)) return;
            _lastStatusReadTimestamp = value;
            NotifyPropertyChanged();
        }
    }

    public double DLHDaylightOnReading
    {
        get => _dLHDaylightOnReading;
        set
        {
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
