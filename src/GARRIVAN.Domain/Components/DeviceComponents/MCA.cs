using static GARRIVAN.Domain.Repository.DLMdb;
using GARRIVAN.DeviceTypes;
using System;
using System.ComponentModel;
using System.Linq;

namespace GARRIVAN.Domain.Components.DeviceComponents
{
    public class MCA : Controller, INotifyPropertyChanged
    {
        public const int LowerLimit = 0x4000;

        private MCARow mcaRow;

        /// <summary>
        /// These are public static fields, not constants, so any code can change them for every
        /// instance.
        /// </summary>
        public static byte MCA140GearRatio = 40;
        public static byte MCA173GearRatio = 73;

        internal MCA(Project project, MCARow mcaRow)
            : base(project, mcaRow.ControllerRow.DeviceRow)
        {
            this.mcaRow = mcaRow;
        }

        public int UpperLimitTicks
        {
            get { return this.mcaRow.UpperLimitTicks; }
            set
            {
                // Skipping equal values keeps editors from receiving redundant change
                // notifications.
                if (this.UpperLimitTicks == value)
                    return;
                this.mcaRow.UpperLimitTicks = value;
                NotifyPropertyChanged("UpperLimitTicks");
            }
        }

        public int LowerLimitTicks
        {
            get { return this.mcaRow.LowerLimitTicks; }
            set
            {
                if (this.LowerLimitTicks == value)
                    return;
                this.mcaRow.LowerLimitTicks = value;
                NotifyPropertyChanged("LowerLimitTicks");
            }
        }

        public bool SoftLanding
        {
            get { return this.mcaRow.SoftLanding; }
            set
            {
                if (this.SoftLanding == value)
                    return;
                this.mcaRow.SoftLanding = value;
                NotifyPropertyChanged("SoftLanding");
            }
        }

        public MotorSpeed MotorSpeed
        {
            // The row stores speed as a byte, and this casts it to the enum without validation.
            get { return (MotorSpeed)this.mcaRow.MotorSpeed; }
            set
            {
                if (this.MotorSpeed == value)
                    return;
                this.mcaRow.MotorSpeed = (byte)value;
                NotifyPropertyChanged("MotorSpeed");
            }
        }

        public MotorDirection MotorPolarity
        {
            // Polarity lives on the controller's single load row, not on the MCA row. Single()
            // throws unless exactly one load row exists.
            get { return controllerRow.GetLoadsRows().Single().IsOutputInverted ? MotorDirection.Clockwise : MotorDirection.CounterClockwise; }
            set
            {
                if (this.MotorPolarity == value)
                    return;
                controllerRow.GetLoadsRows().Single().IsOutputInverted = (value == MotorDirection.Clockwise);
                NotifyPropertyChanged("MotorPolarity");
            }
        }

        public byte ShadeOpenness
        {
            get { return this.mcaRow.ShadeOpenness; }
            set
            {
                if (this.ShadeOpenness == value)
                    return;
                this.mcaRow.ShadeOpenness = value;
                NotifyPropertyChanged("ShadeOpenness");
            }
        }

        /// <summary>
        /// The setter may store a clamped value (see VerifyTugPositions). Listeners should re-read
        /// the property rather than trust the assigned value.
        /// </summary>
        public byte TugPresetLevel1
        {
            get { return this.mcaRow.TugPresetLevel1; }
            set
            {
                if (TugPresetLevel1 == value)
                    return;
                VerifyTugPositions(1, value);
                NotifyPropertyChanged("TugPresetLevel1");
            }
        }

        public byte TugPresetLevel2
        {
            get { return this.mcaRow.TugPresetLevel2; }
            set
            {
                if (TugPresetLevel2 == value)
                    return;
                VerifyTugPositions(2, value);
                NotifyPropertyChanged("TugPresetLevel2");
            }
        }

        public byte TugPresetLevel3
        {
            get { return this.mcaRow.TugPresetLevel3; }
            set
            {
                if (TugPresetLevel3 == value)
                    return;
                VerifyTugPositions(3, value);
                NotifyPropertyChanged("TugPresetLevel3");
            }
        }

        public byte TugPresetLevel4
        {
            get { return this.mcaRow.TugPresetLevel4; }
            set
            {
                if (TugPresetLevel4 == value)
                    return;
                VerifyTugPositions(4, value);
                NotifyPropertyChanged("TugPresetLevel4");
            }
        }

        public PnSLockLevelEnum PnsLockLevel
        {
            get { return (PnSLockLevelEnum)this.mcaRow.PnsLockLevel; }
            set
            {
                if (PnsLockLevel == value)
                    return;
                this.mcaRow.PnsLockLevel = (byte)value;
                NotifyPropertyChanged("PnsLockLevel");
            }
        }

        /// <summary>
        /// This is a voltage reading.
        /// </summary>
        public int Voltage { get; set; }

        /// <summary>
        /// This is a current reading.
        /// </summary>
        public int Current { get; set; }

        /// <summary>
        /// This is a current idle value.
        /// </summary>
        public int CurrentIdle { get; set; }

        /// <summary>
        /// This is a current active value.
        /// </summary>
        public int CurrentActive { get; set; }

        /// <summary>
        /// This is an over current status.
        /// </summary>
        public int OverCurrentStatus { get; set; }

        /// <summary>
        /// This is a number of cycles.
        /// </summary>
        public int NumberOfCycles { get; set; }

        /// <summary>
        /// This is a number of cycles since power cycle.
        /// </summary>
        public int NumberOfCyclesSincePowerCycle { get; set; }


        /// <summary>
        /// This is a number of operation hours.
        /// </summary>
        public int NumberOfOperationHours { get; set; }

        /// <summary>
        /// This is a shade travel time.
        /// </summary>
        public int ShadeTravelTime { get; set; }

        /// <summary>
        /// This is an uptime.
        /// </summary>
        public int Uptime { get; set; }

        /// <summary>
        /// This is the number of power cycles.
        /// </summary>
        public int NumberOfPowerCycles { get; set; }

        /// <summary>
        /// This is the number of transmitted packets.
        /// </summary>
        public int IrbTransmittedPackets { get; set; }

        /// <summary>
        /// This is the number of transmitted packets dropped.
        /// </summary>
        public int IrbTransmittedPacketsDropped { get; set; }

        /// <summary>
        /// This is the number of Rx packets.
        /// </summary>
        public int IrbRxPackets { get; set; }

        /// <summary>
        /// This is the number of Rx packets dropped.
        /// </summary>
        public int IrbRxPacketsDropped { get; set; }

        /// <summary>
        /// This is the current actual level status.
        /// </summary>
        public int ActualLevel { get; set; }

        /// <summary>
        /// This is the peak current trigger value.
        /// </summary>
        public GARRIVAN.DeviceTypes.Enums.PeakCurrentTrigger PeakCurrentTriggerValue { get; set; }

        /// <summary>
        /// Keeps the four tug presets strictly descending, level 1 highest, level 4 lowest. A new
        /// value is pushed to sit just inside its neighbours rather than rejected, so the stored
        /// value may differ from what was assigned. Example: with level 2 at 40, setting level 1 to
        /// 30 stores 41.
        /// </summary>
        private void VerifyTugPositions(int position, int value)
        {
            if (position == 1)
            {
                // Level 1 must stay above level 2 and is capped at 100. If level 2 is already 100,
                // the cap wins and level 1 ends up equal to level 2.
                if (value <= TugPresetLevel2) value = (byte)(TugPresetLevel2 + 1);
                if (value > 100) value = 100;
                SetTugLevel(position, value);
            }
            else if (position == 2)
            {
                // Clamped below level 1 first, then above level 3. When the two neighbours are
                // adjacent (say 50 and 49), the second clamp wins and the value lands on level 1.
                if (value >= TugPresetLevel1) value = Math.Max(TugPresetLevel1 - 1, 0);
                if (value <= TugPresetLevel3) value = (byte)(TugPresetLevel3 + 1);
                SetTugLevel(position, value);
            }
            else if (position == 3)
            {
                // If level 2 is 0, the value is held at 0 before the next check runs.
                if (value >= TugPresetLevel2) value = Math.Max(TugPresetLevel2 - 1, 0);
                if (value <= TugPresetLevel4) value = (byte)(TugPresetLevel4 + 1);
                SetTugLevel(position, value);
            }
            else if (position == 4)
            {
                // Level 4 has no lower floor here. If level 3 is 0, level 4 is held at 0.
                if (value >= TugPresetLevel3) value = Math.Max(TugPresetLevel3 - 1, 0);
                SetTugLevel(position, value);
            }
        }

        /// <summary>
        /// Writes the row directly, with no ordering check and no change notification. Positions
        /// outside 1 to 4 are ignored. Values above 255 are truncated by the byte cast.
        /// </summary>
        public void SetTugLevel(int position, int value)
        {
            if (position == 1)
                mcaRow.TugPresetLevel1 = (byte)value;
            else if (position == 2)
                mcaRow.TugPresetLevel2 = (byte)value;
            else if (position == 3)
                mcaRow.TugPresetLevel3 = (byte)value;
            else if (position == 4)
                mcaRow.TugPresetLevel4 = (byte)value;
        }
    }
}
