/*
 * Wraps one OccupyRow record and exposes its fields as change-notifying properties; every setter
 * returns early when the value is unchanged, writes straight to the row and then raises
 * PropertyChanged. A few setters keep related fields consistent: a level above 100 is stored as an
 * action instead, and assigning a Group clears the Scene while assigning a Scene clears the Group,
 * with the actions adjusted to match. Bridge, Group, Scene and OccupancySensor are looked up fresh
 * on every read and use First, so a record with no match throws. Scene and OccupancySensor reach
 * the room through Bridge, so they fail whenever Bridge cannot be resolved.
 */
using GARRIVAN.Domain.Components.RoomComponents;
using static GARRIVAN.Domain.Repository.DLMdb;
using GARRIVAN.DeviceTypes;
#pragma warning disable 1591

using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GARRIVAN.Domain.Components.DeviceComponents
{
    public class OccupancyGroup : INotifyPropertyChanged
    {
        internal readonly Project project;
        internal readonly OccupyRow occupyRow;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged([CallerMemberName]string propertyName = null)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Methods/Properties

        public IBridge Bridge
        {
            get
            {
                // Searches every IBridge component on every project device for one whose Slot
                // entry is this object. The == here compares references, so the bridge must return
                // this same instance. First throws InvalidOperationException when no bridge
                // matches.
                return (from d in project.GetAllDevices() from b in d.GetComponents<IBridge>() where b.IsValidOccupancyGroupSlot(Slot) && b.GetOccupancyGroup(Slot) == this select b).First();
            }
        }

        internal OccupancyGroup(Project project, OccupyRow occupyRow)
        {
            this.project = project;
            this.occupyRow = occupyRow;
        }

        public byte OccupiedActionLevel
        {
            get { return occupyRow.OccuActLevel; }
            set
            {
                if (this.OccupiedActionLevel == value) return;
                // A byte is either a level or an action code. For example, 50 stores level 50 and
                // sets the action to DoNothing. A value such as 120 is cast to EventActionEnum,
                // stored as OccupiedAction, and the level column is set to null.
                if (value <= 100)
                {
                    this.OccupiedAction = EventActionEnum.DoNothing;
                    occupyRow.OccuActLevel = value;
                }
                else
                {
                    this.OccupiedAction = (EventActionEnum)value;
                    occupyRow.SetOccuActLevelNull();
                }
                NotifyPropertyChanged("OccupiedActionLevel");
            }
        }

        public byte VacantActionLevel
        {
            get { return occupyRow.VacantActLevel; }
            set
            {
                if (this.VacantActionLevel == value) return;
                // Follows the same split as OccupiedActionLevel: 0 to 100 is a level with
                // DoNothing, and 101 to 255 becomes VacantAction with the level set to null.
                if (value <= 100)
                {
                    this.VacantAction = EventActionEnum.DoNothing;
                    occupyRow.VacantActLevel = value;
                }
                else
                {
                    this.VacantAction = (EventActionEnum)value;
                    occupyRow.SetVacantActLevelNull();
                }
                NotifyPropertyChanged("VacantActionLevel");
            }
        }

        public EventActionEnum OccupiedAction
        {
            get { return occupyRow.OccupiedActionEnum; }
            set
            {
                if (this.OccupiedAction == value) return;
                occupyRow.OccupiedActionEnum = value;
                NotifyPropertyChanged("OccupiedAction");
            }
        }

        public EventActionEnum VacantAction
        {
            get { return occupyRow.VacantActionEnum; }
            set
            {
                if (this.VacantAction == value) return;
                occupyRow.VacantActionEnum = value;
                NotifyPropertyChanged("VacantAction");
            }
        }

        public byte ActiveDays
        {
            get { return occupyRow.ActiveDays; }
            set
            {
                if (this.ActiveDays == value) return;
                occupyRow.ActiveDays = value;
                NotifyPropertyChanged("ActiveDays");
            }
        }

        public PriorityLevelEnum Priority
        {
            get { return occupyRow.PriorityEnum; }
            set
            {
                if (this.Priority == value) return;
                occupyRow.PriorityEnum = value;
                NotifyPropertyChanged("Priority");
            }
        }

        public bool IsSceneOutput
        {
            // True when either the occupied or the vacant action fires a scene, by either scene
            // action.
            get { return OccupiedAction == EventActionEnum.SceneOn ||
                        OccupiedAction == EventActionEnum.SCENE_Universal ||
                        VacantAction == EventActionEnum.SceneOn ||
                        VacantAction == EventActionEnum.SCENE_Universal; }
        }

        public byte Slot
        {
            get { return occupyRow.Slot; }
        }

        public string ActiveDaysAbbreviatedString
        {
            get { return occupyRow.ActiveDaysAbbreviatedString; }
        }

        /// <summary>
        /// Value can be null
        /// </summary>
        public Group Group
        {
            get
            {
                if (occupyRow.GroupRow == null) return null;
                // The row's GroupRow must belong to one of project.NetworkGroups, or First throws.
                return (from g in project.NetworkGroups where g.groupRow == occupyRow.GroupRow select g).First();
            }
            set
            {
                if (this.Group == value) return;
                if (value == null)
                {
                    // Clearing resets the key to -1 as well as dropping the row reference.
                    occupyRow.GroupKey = -1;
                    occupyRow.GroupRow = null;
                }
                else
                {
                    occupyRow.GroupRow = value.groupRow;
                    // Clearing the scene first and then turning scene actions back into DoNothing
                    // stops a group target from being left with scene output.
                    this.Scene = null;
                    if (OccupiedAction == EventActionEnum.SceneOn || OccupiedAction == EventActionEnum.SCENE_Universal) OccupiedAction = EventActionEnum.DoNothing;
                    if (VacantAction == EventActionEnum.SceneOn || VacantAction == EventActionEnum.SCENE_Universal) VacantAction = EventActionEnum.DoNothing;
                }
                NotifyPropertyChanged("Group");
            }
        }

        /// <summary>
        /// Value can be null
        /// </summary>
        public Scene Scene
        {
            get
            {
                if (occupyRow.SceneRow == null) return null;
                // Scenes are looked up only in the active profile of the bridge's room, so a scene
                // from another profile throws here.
                return (from s in Bridge.Device.Room.GetActiveProfile().Scenes where s.sceneRow == occupyRow.SceneRow select s).First();
            }
            set
            {
                // The static Equals handles null on either side before the lookup result is
                // compared.
                if (Equals(this.Scene, value)) return;
                if (value == null)
                {
                    occupyRow.SceneKey = -1;
                    occupyRow.SceneRow = null;
                }
                else
                {
                    occupyRow.SceneRow = value.sceneRow;
                    // Setting the scene clears the group. Each action that is not already a scene
                    // action is forced to SceneOn, and an existing SCENE_Universal is kept.
                    this.Group = null;
                    if (OccupiedAction != EventActionEnum.SceneOn && OccupiedAction != EventActionEnum.SCENE_Universal) OccupiedAction = EventActionEnum.SceneOn;
                    if (VacantAction != EventActionEnum.SceneOn && VacantAction != EventActionEnum.SCENE_Universal) VacantAction = EventActionEnum.SceneOn;
                }
                NotifyPropertyChanged("Scene");
            }
        }

        public bool IsActive
        {
            // A group with Input 255 or with ActiveDays 0 counts as inactive, whatever else is
            // set.
            get { return Input != 255 && ActiveDays != 0; }
        }

        /// <summary>
        /// Records which occupancy sensor device is used by this group.
        /// Value can be null.
        /// </summary>
        public Device OccupancySensor
        {
            get
            {
                if (occupyRow.OccupancySensor == null) return null;
                // The sensor must be a device in the bridge's room; a stored row from elsewhere
                // makes First throw.
                return (from device in Bridge.Device.Room.GetAllDevices() where device.deviceRow == occupyRow.OccupancySensor select device).First();
            }

            set
            {
                if (value == OccupancySensor)
                {
                    return;
                }

                // A device that has no OccupancySensor component is handled like null, so the
                // reference is cleared rather than rejected.
                if ((value == null) || !value.GetComponents<OccupancySensor>().Any())
                {
                    occupyRow.OccupancySensor = null;
                }
                else
                {
                    occupyRow.OccupancySensor = value.deviceRow;
                }

                NotifyPropertyChanged("OccupancySensor");
            }
        }

        static internal byte MaxOccSensorInput
        {
            get { return 96; }
        }

        /// <summary>
        /// The valid input references for occupancy sensors occur between 33 and 96, 33 being the broadcast
        /// reference and 96 being the Bridge Button reference.
        /// </summary>
        public byte Input
        {
            get { return occupyRow.Input; }
            
            // Unlike the other setters, this one does no range check and raises no
            // PropertyChanged, and only code inside the assembly can set it.
            internal set
            {
                occupyRow.Input = value;
            }
        }
        #endregion
    }
}
