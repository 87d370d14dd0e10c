/*
 * Exposes a sensor operating-mode row as bindable properties, reading and writing every column
 * directly. Each setter skips equal values; otherwise it writes the row and raises
 * PropertyChanged, with its own name supplied through CallerMemberName. Unlike PassiveIRSensor,
 * which wraps the same row type, the override and walk-through flags here are stored as explicit
 * false values and are read without a null check. The two wrappers therefore write those columns
 * differently.
 */
namespace GARRIVAN.Domain.Components.DeviceComponents;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using static GARRIVAN.Domain.Repository.DLMdb;
using GARRIVAN.DeviceTypes;

public class SensorOperatingMode : DeviceComponent, ISensorOperatingMode, INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;
    protected virtual void NotifyPropertyChanged([CallerMemberName] string? propertyName = null) => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    /// <summary>
    /// Internal rather than private, so other code in the assembly can reach the backing row.
    /// </summary>
    internal SensorOperatingModeRow sensorOperatingModeRow;

    public byte TimeDelay
    {
        get => this.sensorOperatingModeRow.TimeDelay;
        set
        {
            if (this.TimeDelay == value) { return; }
                this.sensorOperatingModeRow.TimeDelay = value;
            this.NotifyPropertyChanged();
        }
    }

    public bool IsOverridden
    {
        // Reads the typed column directly, with none of the null-to-false mapping that
        // PassiveIRSensor applies.
        get => this.sensorOperatingModeRow.IsOverridden;
        set
        {
            if (this.IsOverridden == value) { return; }
                this.sensorOperatingModeRow.IsOverridden = value;
            this.NotifyPropertyChanged();
        }
    }

    public bool IsNormalHour
    {
        get => this.sensorOperatingModeRow.IsNormalHour;
        set
        {
            if (this.IsNormalHour == value) { return; }
                this.sensorOperatingModeRow.IsNormalHour = value;
            this.NotifyPropertyChanged();
        }
    }

    public bool IsWalkThruMode
    {
        get => this.sensorOperatingModeRow.IsWalkThruMode;
        set
        {
            if (this.IsWalkThruMode == value) { return; }
                // Stores false as a value, whereas PassiveIRSensor nulls the column for false.
                this.sensorOperatingModeRow.IsWalkThruMode = value;
            this.NotifyPropertyChanged();
        }
    }

    public OperatingModeEnum OperatingMode
    {
        get => this.sensorOperatingModeRow.OperatingMode;
        set
        {
            if (this.OperatingMode == value) { return; }
                this.sensorOperatingModeRow.OperatingMode = value;
            this.NotifyPropertyChanged();
        }
    }

    public DetectionSchemeEnum DetectionTrigger
    {
        get => this.sensorOperatingModeRow.DetectionTrigger;
        set
        {
            if (this.DetectionTrigger == value) { return; };
                this.sensorOperatingModeRow.DetectionTrigger = value;
            this.NotifyPropertyChanged();
        }
    }

    public DetectionSchemeEnum DetectionRetrigger
    {
        get => this.sensorOperatingModeRow.DetectionRetrigger;
        set
        {
            if (this.DetectionRetrigger == value) { return; }
                this.sensorOperatingModeRow.DetectionRetrigger = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Deletes the backing row through SafeDelete without committing it with AcceptChanges.
    /// </summary>
    public void Delete() => this.sensorOperatingModeRow.SafeDelete();

    internal SensorOperatingMode(Project project, SensorOperatingModeRow sensorOperatingModeRow) : base(project)
    {
        this.sensorOperatingModeRow = sensorOperatingModeRow;
    }
}
