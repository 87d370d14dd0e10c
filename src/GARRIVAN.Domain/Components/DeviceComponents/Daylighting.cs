/*
 * Wraps a device's daylighting row for binding, together with live readings (light levels and
 * calibration factors) that are kept only in fields. Many optional settings store null for their
 * default or off value, and their getters put the default back: false for the flags, 0 for the
 * timeout, 1 zone, 100 for the COV step and 30 for the time update. The sensor's network group is
 * looked up through the project's NetworkGroups by row identity and can be set by group id or
 * cleared.
 */
using GARRIVAN.DeviceTypes;
using GARRIVAN.Domain.Repository;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GARRIVAN.Domain.Components.DeviceComponents
{
    public class Daylighting : DeviceComponent, INotifyPropertyChanged
    {
        DLMdb.DaylightingRow daylightingRow;

        /// <summary>
        /// Runtime readings in tenths, shown by CurrentLightLevel and CurrentLightLevel2; they are
        /// never written to the row.
        /// </summary>
        ushort rawCurrentLightLevel;
        ushort rawCurrentLightLevel2;
        ushort calibrationFactor;
        ushort calibrationFactor2;

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #endregion

        #region Properties - Always present

        public ControlModeEnum ControlMode
        {
            get => daylightingRow.ControlMode;
            set
            {
                if (ControlMode == value) return;
                daylightingRow.ControlMode = value;
                NotifyPropertyChanged();
            }
        }

        public ushort RawCurrentLightLevel
        {
            get => rawCurrentLightLevel;
            set
            {
                if (RawCurrentLightLevel == value) return;
                rawCurrentLightLevel = value;
                NotifyPropertyChanged();
            }
        }
        public ushort RawCurrentLightLevel2
        {
            get => rawCurrentLightLevel2;
            set
            {
                if (RawCurrentLightLevel2 == value) return;
                rawCurrentLightLevel2 = value;
                NotifyPropertyChanged();
            }
        }

        public ushort CalibrationFactor
        {
            get => calibrationFactor;
            set
            {
                if (CalibrationFactor == value) return;
                calibrationFactor = value;
                NotifyPropertyChanged();
            }
        }
        public ushort CalibrationFactor2
        {
            get => calibrationFactor2;
            set
            {
                if (CalibrationFactor2 == value) return;
                calibrationFactor2 = value;
                NotifyPropertyChanged();
            }
        }

        #endregion

        #region Properties - Not always present

        public bool IsHoldOff
        {
            // A null column reads as false, matching the setter, which stores false as null.
            get => (!daylightingRow.IsIsHoldOffNull()) && daylightingRow.IsHoldOff;
            set
            {
                if (IsHoldOff == value) return;
                if (value == false)
                    daylightingRow.SetIsHoldOffNull();
                else
                    daylightingRow.IsHoldOff = value;
                NotifyPropertyChanged();
            }
        }

        public bool IsOverrideAllowed
        {
            get => (!daylightingRow.IsIsOverrideAllowedNull()) && daylightingRow.IsOverrideAllowed;
            set
            {
                if (IsOverrideAllowed == value) return;
                if (value == false)
                    daylightingRow.SetIsOverrideAllowedNull();
                else
                    daylightingRow.IsOverrideAllowed = value;
                NotifyPropertyChanged();
            }
        }

        public byte OverrideTimeout
        {
            get => daylightingRow.IsOverrideTimeoutNull() ? (byte)0 : daylightingRow.OverrideTimeout;
            set
            {
                if (OverrideTimeout == value) return;
                // Only 1 to 24 is stored; 0 or anything above 24 becomes null and reads back as 0,
                // so setting 30 reads back 0.
                if (value == 0 || value > 24)
                    daylightingRow.SetOverrideTimeoutNull();
                else
                    daylightingRow.OverrideTimeout = value;
                NotifyPropertyChanged();
            }
        }

        public byte ZoneCount
        {
            get => daylightingRow.IsZoneCountNull() ? (byte)1 : daylightingRow.ZoneCount;
            set
            {
                if (ZoneCount == value) return;
                // Only 2 or 3 is stored; any other value becomes null and reads back as 1, so
                // setting 0 or 5 gives 1.
                if (value > 1 && value <= 3)
                    daylightingRow.ZoneCount = value;
                else
                    daylightingRow.SetZoneCountNull();
                NotifyPropertyChanged();
            }
        }

        public bool CanSceneDisable
        {
            get => daylightingRow.CanSceneDisable;
            set
            {
                if (CanSceneDisable == value) return;
                if (value == false)
                {
                    daylightingRow.SetCanSceneDisableNull();
                }
                else
                    daylightingRow.CanSceneDisable = value;

                NotifyPropertyChanged();
            }
        }

        public bool IsFollowAfterHours
        {
            get => daylightingRow.IsFollowAfterHours;
            set
            {
                if (IsFollowAfterHours == value) return;
                // The reverse of the other flags: true is stored as null and false is stored
                // explicitly.
                if (value == true)
                    daylightingRow.SetIsFollowAfterHoursNull();
                else
                    daylightingRow.IsFollowAfterHours = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Unlike the other setters, this one neither checks for an unchanged value nor raises
        /// PropertyChanged.
        /// </summary>
        public double MinimumCOVUpdate
        {
            get => daylightingRow.MinimumCOVUpdate;
            set { daylightingRow.MinimumCOVUpdate = value; }
        }

        public ushort MinimumCOVUpdateX10
        {
            get => daylightingRow.IsMinimumCOVUpdateX10Null() ? (ushort)100 : daylightingRow.MinimumCOVUpdateX10;
            set
            {
                if (MinimumCOVUpdateX10 == value) return;
                // 100 is the default and is stored as null, so an unset column and an explicit 100
                // look the same.
                if (value == 100)
                    daylightingRow.SetMinimumCOVUpdateX10Null();
                else
                    daylightingRow.MinimumCOVUpdateX10 = value;
                NotifyPropertyChanged();
            }
        }
        public byte MinimumTimeUpdate
        {
            get => daylightingRow.IsMinimumTimeUpdateNull() ? (byte)30 : daylightingRow.MinimumTimeUpdate;
            set
            {
                if (MinimumTimeUpdate == value) return;
                // 30 is the default and is stored as null, the same scheme as MinimumCOVUpdateX10.
                if (value == 30)
                    daylightingRow.SetMinimumTimeUpdateNull();
                else
                    daylightingRow.MinimumTimeUpdate = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Tenths to units: a raw value of 523 gives 52.3.
        /// </summary>
        public virtual double CurrentLightLevel => rawCurrentLightLevel / 10d;
        public double CurrentLightLevel2 => RawCurrentLightLevel2 / 10d;
        #endregion

        public bool IsActive
        {
            get => daylightingRow.IsActive;
            set
            {
                if (IsActive == value) return;
                daylightingRow.IsActive = value;
                NotifyPropertyChanged();
            }
        }

        public Group Group
        {
            // Matches by row reference, not by id; First throws InvalidOperationException when the
            // key is set but no network group wraps that row.
            get => daylightingRow.IsGroupKeyNull() ? null : project.NetworkGroups.First(g => g.groupRow == daylightingRow.GroupRow);
        }

        internal Daylighting(Project project, DLMdb.DaylightingRow daylightingRow) : base(project)
        {
            this.daylightingRow = daylightingRow;
        }

        /// <summary>
        /// Neither RemoveGroup nor SetGroup raises PropertyChanged, so bindings on Group are not
        /// refreshed.
        /// </summary>
        public void RemoveGroup()
        {
            daylightingRow.GroupRow = null;
        }

        public void SetGroup(int groupId)
        {
            // FirstOrDefault returns null when no group has this id, so an unknown id clears the
            // group just as RemoveGroup does.
            DLMdb.GroupRow groupRow = ((DLMdb)daylightingRow.Table.DataSet).Group.FirstOrDefault(x => x.Id.Equals(groupId));
            daylightingRow.GroupRow = groupRow; ;
        }
    }
}
