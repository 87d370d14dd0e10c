using System.Linq;
using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;
using GARRIVAN.Domain.Components.RoomComponents;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// A button event of a bridge, over its ButtonEvent row: when the button of a switch in the bridge's
/// room is pressed on the active days, the bridge sends the on/off action or level to a network group
/// or recalls a scene.
/// </summary>
public class ButtonEvent
{
    internal readonly ButtonEventRow buttonEventRow;
    private readonly Project project;

    internal ButtonEvent(Project project, IBridge bridge, ButtonEventRow buttonEventRow)
    {
        this.project = project;
        Bridge = bridge;
        this.buttonEventRow = buttonEventRow;
    }

    /// <summary>
    /// Input references 1 to 32 name the devices whose buttons raise events; the references above,
    /// 33 to 96, are the occupancy sensors' (see <see cref="OccupancyGroup.Input"/>).
    /// </summary>
    public static byte MaxDeviceInput => 32;

    public IBridge Bridge { get; }

    public byte Slot => buttonEventRow.Slot;

    /// <summary>
    /// The device reference: the n-th device of the bridge's room (in the room's order) that can
    /// raise button events.
    /// </summary>
    public byte Input
    {
        get => buttonEventRow.Input;
        set => buttonEventRow.Input = value;
    }

    /// <summary>
    /// The device <see cref="Input"/> refers to; null when it refers to none.
    /// </summary>
    public Device ButtonDevice => Input < 1 || Input > MaxDeviceInput ? null
        : Bridge.Device.Room.GetAllDevices().Where(d => d.DeviceType.IsButtonEventCompatibleDevice()).ElementAtOrDefault(Input - 1);

    /// <summary>
    /// The button of <see cref="ButtonDevice"/> that raises the event; null when none is set.
    /// </summary>
    public Button Button
    {
        get => buttonEventRow.ButtonRow == null ? null : Bridge.Device.Room.GetAllDevices().SelectMany(d => d.GetComponents<Button>()).FirstOrDefault(b => b.buttonRow == buttonEventRow.ButtonRow);
        set => buttonEventRow.ButtonRow = value?.buttonRow;
    }

    /// <summary>
    /// Values up to 100 are a level (the action becomes Do Nothing); a higher value is an action.
    /// </summary>
    public byte OnActionLevel
    {
        get => buttonEventRow.OnActLevel;
        set
        {
            if (value <= 100)
            {
                OnAction = EventActionEnum.DoNothing;
                buttonEventRow.OnActLevel = value;
            }
            else
                OnAction = (EventActionEnum)value;
        }
    }

    public byte OffActionLevel
    {
        get => buttonEventRow.OffActLevel;
        set
        {
            if (value <= 100)
            {
                OffAction = EventActionEnum.DoNothing;
                buttonEventRow.OffActLevel = value;
            }
            else
                OffAction = (EventActionEnum)value;
        }
    }

    public EventActionEnum OnAction
    {
        get => (EventActionEnum)buttonEventRow.OnAction;
        set => buttonEventRow.OnAction = (byte)value;
    }

    public EventActionEnum OffAction
    {
        get => (EventActionEnum)buttonEventRow.OffAction;
        set => buttonEventRow.OffAction = (byte)value;
    }

    public byte ActiveDays
    {
        get => buttonEventRow.ActiveDays;
        set => buttonEventRow.ActiveDays = value;
    }

    public PriorityLevelEnum Priority
    {
        get => (PriorityLevelEnum)buttonEventRow.Priority;
        set => buttonEventRow.Priority = (byte)value;
    }

    public bool IsSceneOutput => OnAction == EventActionEnum.SceneOn || OnAction == EventActionEnum.SCENE_Universal ||
                                 OffAction == EventActionEnum.SceneOn || OffAction == EventActionEnum.SCENE_Universal;

    /// <summary>
    /// An event is active when it refers to a device and runs on at least one day.
    /// </summary>
    public bool IsActive => ButtonDevice != null && ActiveDays != 0;

    /// <summary>
    /// The network group the event drives; null when it recalls a scene or has no target. Setting a
    /// group clears the scene.
    /// </summary>
    public Group Group
    {
        get => buttonEventRow.GroupRow == null ? null : project.NetworkGroups.First(g => g.groupRow == buttonEventRow.GroupRow);
        set
        {
            buttonEventRow.GroupRow = value?.groupRow;
            if (value != null) buttonEventRow.SceneRow = null;
        }
    }

    /// <summary>
    /// The scene of the bridge room's active profile the event recalls; null when none. Setting a
    /// scene clears the group.
    /// </summary>
    public Scene Scene
    {
        get => buttonEventRow.SceneRow == null ? null : Bridge.Device.Room.GetActiveProfile().Scenes.First(s => s.sceneRow == buttonEventRow.SceneRow);
        set
        {
            buttonEventRow.SceneRow = value?.sceneRow;
            if (value != null) buttonEventRow.GroupRow = null;
        }
    }
}
