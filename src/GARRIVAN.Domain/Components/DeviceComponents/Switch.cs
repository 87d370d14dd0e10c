/*
 * Exposes the settings of one switch row as change-notifying properties. Every getter reads the
 * row, and every setter returns early when the value is unchanged, otherwise writes the row and
 * raises PropertyChanged with the property's name. Two settings read a null column as a default
 * value instead of reading it directly.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using static GARRIVAN.Domain.Repository.DLMdb;
using GARRIVAN.DeviceTypes;
using GARRIVAN.Bacnet;

namespace GARRIVAN.Domain.Components.DeviceComponents
{
    public class Switch : DeviceComponent, INotifyPropertyChanged
    {
        internal SwitchRow switchRow;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The caller's member name applies only when no name is passed, and every setter here
        /// passes its name explicitly. With no subscribers, nothing is raised.
        /// </summary>
        protected virtual void NotifyPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public bool IsActive
        {
            get { return switchRow.IsActive; }
            set
            {
                if (IsActive == value)
                    return;

                switchRow.IsActive = value;

                NotifyPropertyChanged("IsActive");
            }
        }

        public bool IsFollowKeyLock
        {
            get { return switchRow.IsFollowKeyLock; }
            set
            {
                if (IsFollowKeyLock == value)
                    return;

                switchRow.IsFollowKeyLock = value;

                NotifyPropertyChanged("IsFollowKeyLock");
            }
        }

        public bool IsLocalLockEnabled
        {
            get { return switchRow.IsLocalLockEnabled; }
            set
            {
                if (IsLocalLockEnabled == value)
                    return;

                switchRow.IsLocalLockEnabled = value;

                NotifyPropertyChanged("IsLocalLockEnabled");
            }
        }

        public bool IsOffLEDLit
        {
            get { return switchRow.IsOffLEDLit; }
            set
            {
                if (IsOffLEDLit == value)
                    return;

                switchRow.IsOffLEDLit = value;

                NotifyPropertyChanged("IsOffLEDLit");
            }
        }

        /// <summary>
        /// Stored as a raw byte with no range check here, so any value from 0 to 255 is written as
        /// given.
        /// </summary>
        public byte OLEDBrightnessLevel
        {
            get { return switchRow.OLEDBrightnessLevel; }
            set
            {
                if (OLEDBrightnessLevel == value)
                    return;

                switchRow.OLEDBrightnessLevel = value;

                NotifyPropertyChanged("OLEDBrightnessLevel");
            }
        }
        
        public OnLEDLevelEnum OnLEDLevel
        {
            get { return switchRow.OnLEDLevel; }
            set
            {
                if (OnLEDLevel == value)
                    return;

                switchRow.OnLEDLevel = value;

                NotifyPropertyChanged("OnLEDLevel");
            }
        }

        public OLEDTimeoutEnum OLEDTimeout
        {
            get
            {
                // A null column reads as ThirtySeconds. Because the setter compares against this
                // getter, assigning ThirtySeconds to a null column returns early and leaves the
                // column null, while any other value is written.
                if (switchRow.IsOLEDTimeoutNull())
                {
                    return OLEDTimeoutEnum.ThirtySeconds;
                }
                else
                {
                    return switchRow.OLEDTimeout;
                }
            }
            set
            {
                if (OLEDTimeout == value)
                    return;

                switchRow.OLEDTimeout = value;

                NotifyPropertyChanged("OLEDTimeout");
            }
        }

        public ScheduleOverrideEnum OverrideDuration
        {
            get
            {
                // A null column reads as NextSchedule, with the same effect on the setter:
                // assigning NextSchedule while the column is null stores nothing and raises no
                // notice.
                if (switchRow.IsOverrideDurationNull())
                {
                    return ScheduleOverrideEnum.NextSchedule;
                }
                else
                {
                    return switchRow.OverrideDuration;
                }
            }
            set
            {
                if (OverrideDuration == value)
                    return;

                switchRow.OverrideDuration = value;

                NotifyPropertyChanged("OverrideDuration");
            }
        }

        internal Switch(Project project, SwitchRow switchRow) : base(project)
        {
            // Every property reads and writes the row given here.
            this.switchRow = switchRow;
        }
    }
}
