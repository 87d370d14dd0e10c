/*
 * Exposes one sensor operating-mode row as bindable properties for a passive infrared sensor. Each
 * setter returns early when the value is unchanged; otherwise it writes the row and raises
 * PropertyChanged with the property's name. Several optional columns are stored as null when they
 * hold their default value: 0x5A for sensitivity, and false for the walk-through and override
 * flags. The getters map null back to those defaults. Delete removes the underlying row through
 * SafeDelete.
 */
namespace GARRIVAN.Domain.Components.DeviceComponents;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using static GARRIVAN.Domain.Repository.DLMdb;
using GARRIVAN.DeviceTypes;

public class PassiveIRSensor : DeviceComponent, IPirSensor, ISensorOperatingMode, INotifyPropertyChanged
{
    private SensorOperatingModeRow sensorOperatingModeRow;

    public event PropertyChangedEventHandler? PropertyChanged;
    /// <summary>
    /// CallerMemberName fills in the calling property's name, so each setter calls this without
    /// arguments.
    /// </summary>
    protected virtual void NotifyPropertyChanged([CallerMemberName] string? propertyName = null) => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    public byte TimeDelay
    {
        get => sensorOperatingModeRow.TimeDelay;
        set
        {
            if (TimeDelay == value) { return; }
                sensorOperatingModeRow.TimeDelay = value;
            this.NotifyPropertyChanged();
        }
    }

    public bool IsNormalHour
    {
        get => sensorOperatingModeRow.IsNormalHour;
        set
        {
            if (IsNormalHour == value) { return; }
                sensorOperatingModeRow.IsNormalHour = value;
            this.NotifyPropertyChanged();
        }
    }

    public OperatingModeEnum OperatingMode
    {
        get => sensorOperatingModeRow.OperatingMode;
        set
        {
            if (OperatingMode == value) { return; }
                sensorOperatingModeRow.OperatingMode = value;
            this.NotifyPropertyChanged();
        }
    }

    public DetectionSchemeEnum DetectionTrigger
    {
        get => sensorOperatingModeRow.DetectionTrigger;
        set
        {
            if (DetectionTrigger == value) { return; };
                sensorOperatingModeRow.DetectionTrigger = value;
            this.NotifyPropertyChanged();
        }
    }

    public DetectionSchemeEnum DetectionRetrigger
    {
        get => sensorOperatingModeRow.DetectionRetrigger;
        set
        {
            if (DetectionRetrigger == value) { return; }
                sensorOperatingModeRow.DetectionRetrigger = value;
            this.NotifyPropertyChanged();
        }
    }

    public byte PirSensitivity
    {
        get
        {
            // A null column reads as 0x5A, so a row that never stored a sensitivity reports that
            // value.
            return sensorOperatingModeRow.IsPirSensitivityNull() ? (byte)0x5A : sensorOperatingModeRow.PirSensitivity;
        }

        set
        {
            if (PirSensitivity == value) { return; }
            // Writing 0x5A clears the column instead of storing it. Setting 0x40 stores 0x40, and
            // setting 0x5A afterwards nulls the column again, which keeps the getter consistent.
            if (value == 0x5A) sensorOperatingModeRow.SetPirSensitivityNull();
            else sensorOperatingModeRow.PirSensitivity = value;
            this.NotifyPropertyChanged();
        }
    }

    public bool IsWalkThruMode
    {
        // Null counts as false, and the && short-circuits so the typed accessor is not read on a
        // null column.
        get => !sensorOperatingModeRow.IsIsWalkThruModeNull() && sensorOperatingModeRow.IsWalkThruMode;

        set
        {
            if (IsWalkThruMode == value) { return; }
            // False is stored as null, never as an explicit false, so after any set the column
            // holds only true or null.
            if (!value) { sensorOperatingModeRow.SetIsWalkThruModeNull(); } else sensorOperatingModeRow.IsWalkThruMode = value;
            this.NotifyPropertyChanged();
        }
    }

    public bool IsOverridden
    {
        get => !sensorOperatingModeRow.IsIsOverriddenNull() && sensorOperatingModeRow.IsOverridden;

        set
        {
            if (IsOverridden == value) { return; }
            // Uses the same null-for-false storage as the walk-through flag.
            if (!value) sensorOperatingModeRow.SetIsOverriddenNull(); else sensorOperatingModeRow.IsOverridden = value;
            this.NotifyPropertyChanged();
        }
    }

    internal PassiveIRSensor(Project project, SensorOperatingModeRow sensorOperatingModeRow) : base(project)
    {
        this.sensorOperatingModeRow = sensorOperatingModeRow;
    }

    /// <summary>
    /// Removes the backing row through SafeDelete. Unlike Photocell.Delete, no AcceptChanges
    /// follows.
    /// </summary>
    public void Delete() => sensorOperatingModeRow.SafeDelete();
}
