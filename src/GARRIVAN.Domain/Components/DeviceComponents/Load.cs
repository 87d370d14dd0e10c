using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// A load output of a controller, over its Loads row; the base of the wired and the wireless loads.
/// </summary>
public abstract class Load : DeviceComponent, ILoad, INotifyPropertyChanged
{
    internal readonly LoadsRow loadRow;
    private byte _activeLevel;
    private byte _lNZLevel;
    private OperatingModeEnum _currentOperatingMode;
    private DateTime _lastStatusReadTimestamp;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    protected Load(Project project, LoadsRow loadRow) : base(project)
    {
        this.loadRow = loadRow;
    }

    /// <summary>
    /// The load number as shown to the user (1-based, the same as <see cref="Id"/>).
    /// </summary>
    public byte LoadIdDisplay
    {
        get => Id;
        set => Id = value;
    }

    /// <summary>
    /// True when the load number lies within the loads the controller has.
    /// </summary>
    public bool IsLoadIdValid => Id >= 1 && Id <= loadRow.DeviceRow.DeviceType.GetControllerLoadCount();

    public byte Id
    {
        get => loadRow.LoadId;
        set
        {
            if (Id == value) return;
            loadRow.LoadId = value;
            NotifyPropertyChanged();
        }
    }

    public byte ChannelID
    {
        get => loadRow.ChannelID;
        set
        {
            if (ChannelID == value) return;
            loadRow.ChannelID = value;
            NotifyPropertyChanged();
        }
    }

    public string Description
    {
        get => loadRow.Description;
        set
        {
            if (Description == value) return;
            loadRow.Description = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// The levels the load holds at each of its 17 priorities, as last read from the device.
    /// </summary>
    public byte[] PriorityLevels { get; set; } = new byte[17];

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

    public bool IsPlugLoad => loadRow.DeviceRow.DeviceType.IsPlugLoad();

    /// <summary>
    /// No device type in this tree names a panel's dedicated sensor load.
    /// </summary>
    public bool IsSensorLoad => false;

    /// <summary>
    /// The circuit the load is wired to, as the user names it.
    /// </summary>
    public string Circuit { get; set; }

    public string FormattedCircuit => Circuit?.Trim() ?? string.Empty;

    /// <summary>
    /// The load's state as last read: out of service, or its active level in percent.
    /// </summary>
    public string Status => IsOutOfService ? "Out of service" : $"{ActiveLevel}%";

    /// <summary>
    /// No process in this tree sets a load's level or polls it; nothing calls these.
    /// </summary>
    public GARRIVAN.Domain.CommissioningProcesses.ICommissioningProcess CreateSetLevelProcess(int level, object connection, PriorityLevelEnum priority = PriorityLevelEnum.Level_03_ForceOff) =>
        throw new NotSupportedException("No set-level process exists for this load.");

    public System.Collections.Generic.IEnumerable<GARRIVAN.Domain.CommissioningProcesses.ICommissioningProcess> CreatePollProcesses(object connection) =>
        throw new NotSupportedException("No poll process exists for this load.");
}
