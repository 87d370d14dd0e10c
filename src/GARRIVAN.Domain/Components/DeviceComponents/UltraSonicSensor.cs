/*
 * Presents one sensor operating-mode row as an ultrasonic sensor with change-notifying properties.
 * Required settings map straight to their columns, while the optional ones store null for their
 * default (false for the two flags and 70 for sensitivity), so the setters write only non-default
 * values. Each setter skips the write and the notice when the value is unchanged, and Delete
 * removes the underlying row through SafeDelete.
 */
using System.ComponentModel;
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using static GARRIVAN.Domain.Repository.DLMdb;
using GARRIVAN.DeviceTypes;
using GARRIVAN.Bacnet;


namespace GARRIVAN.Domain.Components.DeviceComponents
{
    public class UltraSonicSensor : DeviceComponent, IUltraSonicSensor, ISensorOperatingMode, INotifyPropertyChanged
    {
        SensorOperatingModeRow sensorOperatingModeRow;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no subscribers, the null-conditional call raises nothing. The setters pass names
        /// explicitly rather than relying on the caller-name default.
        /// </summary>
        protected virtual void NotifyPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Held as a byte, so the delay ranges from 0 to 255, with no bounds checked here.
        /// </summary>
        public byte TimeDelay
        {
            get { return sensorOperatingModeRow.TimeDelay; }
            set
            {
                if (TimeDelay == value)
                    return;

                sensorOperatingModeRow.TimeDelay = value;

                NotifyPropertyChanged("TimeDelay");
            }
        }

        #region ISensorOperatingMode

        public bool IsNormalHour
        {
            get { return sensorOperatingModeRow.IsNormalHour; }
            set
            {
                if (IsNormalHour == value)
                    return;

                sensorOperatingModeRow.IsNormalHour = value;

                NotifyPropertyChanged("IsNormalHour");
            }
        }

        /// <summary>
        /// Required value
        /// </summary>
        public OperatingModeEnum OperatingMode
        {
            get { return sensorOperatingModeRow.OperatingMode; }
            set
            {
                if (OperatingMode == value)
                    return;

                sensorOperatingModeRow.OperatingMode = value;

                NotifyPropertyChanged("OperatingMode");
            }
        }

        /// <summary>
        /// Required value
        /// </summary>
        public DetectionSchemeEnum DetectionTrigger
        {
            get { return sensorOperatingModeRow.DetectionTrigger; }
            set
            {
                if (DetectionTrigger == value)
                    return;

                sensorOperatingModeRow.DetectionTrigger = value;

                NotifyPropertyChanged("DetectionTrigger");
            }
        }
    
        /// <summary>
        /// Required value
        /// </summary>
        public DetectionSchemeEnum DetectionRetrigger
        {
            get { return sensorOperatingModeRow.DetectionRetrigger; }
            set
            {
                if (DetectionRetrigger == value)
                    return;

                sensorOperatingModeRow.DetectionRetrigger = value;

                NotifyPropertyChanged("DetectionRetrigger");
            }
        }

        /// <summary>
        /// Optional value
        /// </summary>
        public bool IsWalkThruMode
        {
            // Null and false both read as false. The setter never writes false: clearing the flag
            // sets the column to null, and setting it writes true. A column that already holds
            // false stays false, because assigning false then returns early.
            get { return !sensorOperatingModeRow.IsIsWalkThruModeNull() && sensorOperatingModeRow.IsWalkThruMode; }
            set
            {
                if (IsWalkThruMode == value)
                    return;

                if (!value)
                {
                    sensorOperatingModeRow.SetIsWalkThruModeNull();
                }
                else
                {
                    sensorOperatingModeRow.IsWalkThruMode = value;
                }

                NotifyPropertyChanged("IsWalkThruMode");
            }
        }


        /// <summary>
        /// Optional value
        /// </summary>
        public bool IsOverridden
        {
            // Follows the same null-means-false rule as IsWalkThruMode, so clearing an override
            // leaves the column null.
            get { return !sensorOperatingModeRow.IsIsOverriddenNull() && sensorOperatingModeRow.IsOverridden; }
            set
            {
                if (IsOverridden == value)
                    return;

                if (!value)
                {
                    sensorOperatingModeRow.SetIsOverriddenNull();
                }
                else
                {
                    sensorOperatingModeRow.IsOverridden = value;
                }

                NotifyPropertyChanged("IsOverridden");
            }
        }

        /// <summary>
        /// Optional value. Defaults to 70
        /// </summary>
        public byte UsSensitivity
        {
            get
            {
                // Any stored byte is returned as is, and only a null column falls back to the
                // default of 70.
                if (!sensorOperatingModeRow.IsUsSensitivityNull())
                {
                    return sensorOperatingModeRow.UsSensitivity;
                }
                else
                {
                    return 70;
                }
            }
            set
            {
                if (UsSensitivity == value)
                    return;

                // Assigning 70 clears the column instead of storing it. With 85 stored, setting 70
                // passes the equality check and nulls the column, which then reads back as 70. A
                // column that explicitly holds 70 stays as it is, because the setter returns
                // before reaching here.
                if (value == 70) // default
                {
                    sensorOperatingModeRow.SetUsSensitivityNull();
                }
                else
                {
                    sensorOperatingModeRow.UsSensitivity = value;
                }

                NotifyPropertyChanged("UsSensitivity");
            }
        }

        #endregion

        internal UltraSonicSensor(Project project, SensorOperatingModeRow sensorOperatingModeRow) : base(project)
        {
            this.sensorOperatingModeRow = sensorOperatingModeRow;
        }

        public void Delete()
        {
            // Only the row is removed; this object keeps its reference to it.
            sensorOperatingModeRow.SafeDelete();
        }
    }
}
