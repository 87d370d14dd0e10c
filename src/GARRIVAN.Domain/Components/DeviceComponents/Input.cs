using System;
using System.Linq;
using GARRIVAN.DeviceFirmware;
using GARRIVAN.DeviceTypes;
using static GARRIVAN.Domain.Repository.DLMdb;
using System.ComponentModel;
using GARRIVAN.Schedules;

namespace GARRIVAN.Domain.Components.DeviceComponents
{
    /// <summary>
    /// An Input on the device
    /// </summary>
    public class Input : DeviceComponent, INotifyPropertyChanged
    {
        /// <summary>
        /// The input Row
        /// </summary>
        private readonly InputRow inputRow;

        /// <summary>
        /// Notifier on changes to the UI
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notify if properties changed for the UI
        /// </summary>
        /// <param name="propertyName">The modified field</param>
        protected virtual void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The Sensor Input Configured on the input
        /// </summary>
        public SensorInput SensorInput
        {
            get
            {
                // Looked up on every read rather than cached, so the result follows the device's
                // current components; returns null when there is no device or no sensor key
                // matches.
                return this.Device?.GetComponents<SensorInput>().FirstOrDefault(x => x.sensorInputRow.Key == this.inputRow.SensorKey);
            }
        }

        /// <summary>
        /// The wall button Configured on the input
        /// </summary>
        public Button Button
        {
            get
            {
                return this.Device?.GetComponents<Button>().FirstOrDefault(x => x.buttonRow.Key == this.inputRow.ButtonKey);
            }
        }

        /// <summary>
        /// The Sensor Operating mode configured for the normal hours
        /// </summary>
        public SensorOperatingMode NormalHoursOperatingMode
        {
            get
            {
                // Unlike SensorInput and Button, this dereferences Device without a null check, so
                // it throws when the input is not attached to a device. IsNormalHour is compared
                // to true, so a null flag matches neither this nor the after-hours mode.
                return this.Device.GetComponents<SensorOperatingMode>().FirstOrDefault(x => { if (x.IsNormalHour == true) { if (x?.sensorOperatingModeRow?.SensorKey == this.inputRow.SensorKey) { return true; } } return false; });
            }
        }

        /// <summary>
        /// The Sensor Operating mode configured for the After Hours
        /// </summary>
        public SensorOperatingMode AfterHoursOperatingMode
        {
            get
            {
                // Only an explicit false counts as after hours; a null IsNormalHour is excluded
                // here as well as from the normal-hours lookup.
                return this.Device.GetComponents<SensorOperatingMode>().FirstOrDefault(x => { if (x.IsNormalHour == false) { if (x?.sensorOperatingModeRow?.SensorKey == this.inputRow.SensorKey) { return true; } } return false; });
            }
        }

        /// <summary>
        /// The Inputs Id on the dlmdevice
        /// </summary>
        public Int32 Id
        {
            get
            {
                return this.inputRow.Id;
            }
        }

        public Boolean IsActive
        {
            get
            {
                return this.inputRow.IsActive;
            }
        }

        /// <summary>
        /// Indicate if the current wall been is active
        /// </summary>
        public String ActiveButton
        {
            get
            {
                var button = this.Button;
                // A missing button, a null LED level and level 0 all read as "Inactive"; only 1 to
                // 100 reads as "Active", and anything else, such as a negative or 150, falls
                // through to "Unknown".
                if (button == null || button.ButtonLEDLevel == null || button.ButtonLEDLevel == 0) { return "Inactive"; };
                if (button.ButtonLEDLevel > 0 && button.ButtonLEDLevel <= 100)
                {
                    return "Active";
                }

                return "Unknown";
            }
        }

        /// <summary>
        /// What type of wall input is this eg standard or sensor
        /// </summary>
        public NormalInputTypeEnum NormalInputType
        {
            get
            {
                return this.inputRow.NormalInputType;
            }
        }

        /// <summary>
        /// How the input switch is mode
        /// </summary>
        public SwitchModeEnum SwitchMode
        {
            get
            {
                return inputRow.SwitchMode;
            }
            set
            {
                // Equal values return early so bound UI does not get a change notice for a no-op
                // write.
                if (SwitchMode == value) return;
                this.inputRow.SwitchMode = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// How the input switch is wired
        /// </summary>
        public SwitchWiringEnum SwitchWiring
        {
            get
            {
                return inputRow.SwitchWiring;
            }
            set
            {
                // Skipping equal values keeps the device refresh and the change notice from firing
                // on writes that change nothing.
                if (SwitchWiring == value) return;
                this.inputRow.SwitchWiring = value;
                // The device components are refreshed before listeners are notified, so handlers
                // that read back through the device see the new wiring.
                this.Device?.RefreshComponents();
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Construct an Input Field
        /// </summary>
        /// <param name="project">The Containing project</param>
        /// <param name="inputRow">The Row this controlling is owner by</param>
        internal Input(Project project, InputRow inputRow) : base(project)
        {
            this.inputRow = inputRow;
        }

        /// <summary>
        /// Linking and unlinking act on the underlying row and raise no change notice from this
        /// object.
        /// </summary>
        public void LinkLoads()
        {
            this.inputRow.LinkLoads();
        }

        public void LinkProfile(LMINOperatingModeEnum mode)
        {
            this.inputRow.LinkProfile(mode);
        }

        public void UnlinkAllProfiles()
        {
            this.inputRow.UnlinkAllProfiles();
        }

        public void UnlinkLoads()
        {
            this.inputRow.UnlinkLoads();
        }


        public Boolean IsLoadIncluded(Byte profileId, WiredLoad load)
        {
            // The branch follows NormalInputType, not which component exists, so a sensor type
            // with no matching SensorInput, or any other type with no Button, throws here.
            if (NormalInputType == NormalInputTypeEnum.Sensor)
            {
                return this.SensorInput.IsLoadIncluded(profileId, load);
            }
            else
            {
                return this.Button.IsLoadIncluded(profileId, load);
            }
        }


    }
}
