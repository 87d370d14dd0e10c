using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GARRIVAN.DeviceTypes;
using GARRIVAN.Domain.Repository;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// A switch button over its Button row: mode, type per profile and the loads it drives.
/// </summary>
public partial class Button : DeviceComponent, INotifyPropertyChanged
{
    internal readonly ButtonRow buttonRow;
    private byte? buttonLEDLevel;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    internal Button(Project project, ButtonRow buttonRow) : base(project)
    {
        this.buttonRow = buttonRow;
    }

    public byte InputId => buttonRow.InputId;

    public string Description
    {
        get => buttonRow.Description;
        set
        {
            if (Description == value) return;
            buttonRow.Description = value;
            NotifyPropertyChanged();
        }
    }

    public bool IsRocker => !buttonRow.IsIsRockerNull() && buttonRow.IsRocker;

    /// <summary>
    /// The LED level last read from the device; null until read.
    /// </summary>
    public byte? ButtonLEDLevel
    {
        get => buttonLEDLevel;
        set
        {
            if (buttonLEDLevel == value) return;
            buttonLEDLevel = value;
            NotifyPropertyChanged();
        }
    }

    public virtual ButtonModeEnum ButtonMode
    {
        get => buttonRow.ButtonMode;
        set
        {
            if (ButtonMode == value) return;
            buttonRow.ButtonMode = value;
            NotifyPropertyChanged();
        }
    }

    public virtual byte ButtonModeInt
    {
        get => (byte)buttonRow.ButtonModeInt;
        set
        {
            if (ButtonModeInt == value) return;
            buttonRow.ButtonModeInt = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Sets the button type of the profile (<paramref name="profileId"/>) from the type byte the
    /// device reports.
    /// </summary>
    public void ProcessButtonTypeInput(byte buttonType, byte profileId) => SetButtonType((ButtonTypeEnum)buttonType, profileId);

    public Group GetGroup(byte profileId)
    {
        var groupRow = buttonRow.GetGroup(profileId);
        return groupRow == null ? null : project.NetworkGroups.FirstOrDefault(g => g.groupRow == groupRow);
    }

    public void SetGroup(byte profileId, ushort groupId)
    {
        buttonRow.SetGroup(profileId, project.AddNetworkGroup(groupId).groupRow);
        NotifyPropertyChanged(nameof(GetGroup));
    }

    /// <summary>
    /// The id of the scene the button recalls in the profile; 0 when it has none.
    /// </summary>
    public byte GetSceneID(byte profileId) => buttonRow.GetScene(profileId)?.Id ?? 0;

    /// <summary>
    /// The loads the button drives in the profile, one bit per load number (bit 0 is load 1).
    /// </summary>
    public BitArray GetLoadTable(byte profileId)
    {
        var bits = new BitArray(64);
        foreach (var load in buttonRow.GetLoadsRows(profileId).Where(l => l.LoadId >= 1 && l.LoadId <= 64))
            bits[load.LoadId - 1] = true;
        return bits;
    }

    /// <summary>
    /// Links the button in the profile to exactly the loads of its room whose bits are set.
    /// </summary>
    public void EvaluateLoadTable(BitArray loadTable, byte profileId)
    {
        var db = (DLMdb)buttonRow.Table.DataSet;
        var roomRow = buttonRow.SwitchRow.DeviceRow.RoomRow;
        var profile = db.GetProfileRow(roomRow, profileId);
        foreach (var load in db.Loads.Where(l => l.RowState != System.Data.DataRowState.Deleted && l.DeviceRow?.RoomRow == roomRow && l.LoadId >= 1 && l.LoadId <= loadTable.Length))
        {
            var link = db.InputLoad.FirstOrDefault(il => il.RowState != System.Data.DataRowState.Deleted && il.ButtonRow == buttonRow && il.ProfileRow == profile && il.LoadsRow == load);
            if (loadTable[load.LoadId - 1] && link == null)
            {
                link = db.InputLoad.NewInputLoadRow();
                link.ButtonKey = buttonRow.Key;
                link.ProfileKey = profile.Key;
                link.LoadKey = load.Key;
                db.InputLoad.AddInputLoadRow(link);
            }
            else if (!loadTable[load.LoadId - 1] && link != null)
            {
                link.Delete();
            }
        }
        NotifyPropertyChanged(nameof(GetLoadTable));
    }

    /// <summary>
    /// The scenes a scene-cycle button steps through in the profile, one bit per scene id (bit 0 is scene 1).
    /// </summary>
    public BitArray GetSceneCycleTable(byte profileId)
    {
        var bits = new BitArray(16);
        foreach (var link in buttonRow.GetSceneButtonRows().Where(sb => sb.RowState != System.Data.DataRowState.Deleted && sb.SceneRow?.ProfileRow?.Id == profileId && sb.SceneRow.Id >= 1 && sb.SceneRow.Id <= 16))
            bits[link.SceneRow.Id - 1] = true;
        return bits;
    }

    public void EvaluateSceneCycleTable(BitArray sceneTable, byte profileId)
    {
        var db = (DLMdb)buttonRow.Table.DataSet;
        var profile = db.GetProfileRow(buttonRow.SwitchRow.DeviceRow.RoomRow, profileId);
        foreach (var scene in profile.GetSceneRows().Where(sc => sc.Id >= 1 && sc.Id <= sceneTable.Length))
        {
            var link = buttonRow.GetSceneButtonRows().FirstOrDefault(sb => sb.RowState != System.Data.DataRowState.Deleted && sb.SceneRow == scene);
            if (sceneTable[scene.Id - 1] && link == null)
                db.SceneButton.AddSceneButtonRow(scene, buttonRow);
            else if (!sceneTable[scene.Id - 1] && link != null)
                link.Delete();
        }
        NotifyPropertyChanged(nameof(GetSceneCycleTable));
    }

    public ButtonTypeEnum GetButtonType(byte profileId) => ButtonRow.GetButtonType(buttonRow, profileId);

    public virtual void SetButtonType(ButtonTypeEnum buttonType, byte profileId)
    {
        if (ButtonRow.SetButtonType(buttonRow, profileId, buttonType))
            NotifyPropertyChanged(nameof(GetButtonType));
    }

    /// <summary>
    /// True when the load is in the button's load table of the profile.
    /// </summary>
    public bool IsLoadIncluded(byte profileId, WiredLoad load) => buttonRow.GetLoadsRows(profileId).Contains(load.loadRow);
}
