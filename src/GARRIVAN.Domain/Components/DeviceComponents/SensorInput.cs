/*
 * Presents one sensor input row as bindable settings plus per-profile lookups. Plain properties
 * write straight to the row and raise PropertyChanged only when the value actually changes.
 * Profile-specific data is kept elsewhere: the input type per profile lives in the row's
 * sensor-profile child rows, load membership in the DataSet's InputLoad table, and scenes are
 * reached through the row's GetScene and SetScene. GetScene maps the stored scene row back to the
 * matching Scene object under a room's profile, so it needs a room that holds that profile.
 */
namespace GARRIVAN.Domain.Components.DeviceComponents;

using GARRIVAN.DeviceTypes;
using GARRIVAN.Domain.Repository;
using static GARRIVAN.Domain.Repository.DLMdb;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Linq;
using GARRIVAN.Domain.Components.RoomComponents;

public class SensorInput : DeviceComponent, INotifyPropertyChanged
{
    internal readonly SensorInputRow sensorInputRow;
    
    public event PropertyChangedEventHandler? PropertyChanged;
    protected virtual void NotifyPropertyChanged([CallerMemberName] string? propertyName = null) => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    /// <summary>
    /// This is the row-level input type. Per-profile input types are read and written separately
    /// through GetInputType and SetInputType.
    /// </summary>
    public SensorInputTypeEnum InputType
    {
        get => sensorInputRow.InputType;
        set
        {
            if (this.InputType == value) { return; }
            sensorInputRow.InputType = value;
            this.NotifyPropertyChanged();
        }
    }

    public bool IsFollowAfterHours
    {
        get => sensorInputRow.IsFollowAfterHours;
        set
        {
            if (this.IsFollowAfterHours == value) { return; }
            sensorInputRow.IsFollowAfterHours = value;
            this.NotifyPropertyChanged();
        }
    }

    public bool IsDetectionLEDs
    {
        get => sensorInputRow.DetectionLEDs;
        set
        {
            if (this.IsDetectionLEDs == value) { return; }
            sensorInputRow.DetectionLEDs = value;
            this.NotifyPropertyChanged();
        }
    }

    public bool IsLoadTracking
    {
        get => sensorInputRow.IsLoadTracking;
        set
        {
            if (this.IsLoadTracking == value) { return; }
            sensorInputRow.IsLoadTracking = value;
            this.NotifyPropertyChanged();
        }
    }

    public bool IsPresetOnLNZ
    {
        get => sensorInputRow.IsPresetOnLNZ;
        set
        {
            if (this.IsPresetOnLNZ == value) { return; }
            sensorInputRow.IsPresetOnLNZ = value;
            this.NotifyPropertyChanged();
        }
    }

    public bool IsPresetOffRelinquish
    {
        get => sensorInputRow.IsPresetOffRelinquish;
        set
        {
            if (this.IsPresetOffRelinquish == value) { return; }
            sensorInputRow.IsPresetOffRelinquish = value;
            this.NotifyPropertyChanged();
        }
    }

    public byte PresetValueOff
    {
        get => sensorInputRow.PresetValueOff;
        set
        {
            if (this.PresetValueOff == value) { return; }
            sensorInputRow.PresetValueOff = value;
            this.NotifyPropertyChanged();
        }
    }

    public byte PresetValueOn
    {
        get => sensorInputRow.PresetValueOn;
        set
        {
            if (this.PresetValueOn == value) { return; }
            sensorInputRow.PresetValueOn = value;
            this.NotifyPropertyChanged();
        }
    }

    internal SensorInput(Project project, SensorInputRow sensorInputRow) : base(project)
    {
        this.sensorInputRow = sensorInputRow;
    }

    public bool IsLoadIncluded(byte profileId, WiredLoad load)
    {
        // Scans every InputLoad row for one whose profile id, sensor input row and load id all
        // match. Returns false when none does.
        return ((DLMdb)sensorInputRow.Table.DataSet!).InputLoad.Any(x => x.ProfileRow.Id == profileId && x.SensorInputRow == this.sensorInputRow && x.LoadsRow.RawLoadId == load.Id);
    }

    public SensorInputTypeEnum GetInputType(byte profileId)
    {
        // First throws when this input has no sensor-profile row for the profile id.
        return this.sensorInputRow.GetSensorProfileRows().First(sp => sp.ProfileRow.Id == profileId).InputType;
    }

    public void SetInputType(byte profileId, SensorInputTypeEnum inputType)
    {
        // Edits the matching child row directly and raises no PropertyChanged. Throws like
        // GetInputType when the profile is missing.
        this.sensorInputRow.GetSensorProfileRows().First(sp => sp.ProfileRow.Id == profileId).InputType = inputType;
    }

    public Scene? GetScene(byte profileId, Room room)
    {
        // Returns null when no scene is stored for this profile.
        var sceneRow = this.sensorInputRow.GetScene(profileId);
        if (sceneRow == null)
        {
            return null;
        }

        // Matches the domain Scene by its backing row, so a stored scene still yields null if the
        // room lacks the profile or that profile has no Scene wrapping the row.
        var scene = room.GetComponents<Profile>().FirstOrDefault(x => x.Id == profileId)?.Scenes.FirstOrDefault(x => x.sceneRow == sceneRow);
        if (scene is null) { return null; }

        return scene;
    }

    public void SetScene(byte profileId, Scene scene)
    {
        // Stores only the scene's backing row against the profile, and no event is raised.
        this.sensorInputRow.SetScene(profileId, scene.sceneRow);
    }
}
