/*
 * Presents a device's clock row as a bindable object. Most settable properties write straight
 * through to the row and raise PropertyChanged only when the new value differs from the current
 * one. The daylight-saving start and end fields are normalised on write according to DSTIsAuto,
 * and read-only properties pack them into bytes: a week/month ordinal, a day-of-month value and a
 * preferences bitmask. UTCOffset gives hours*100+minutes, taken either from a system time zone id
 * or from the stored local offset. The copy methods hand this row to the Clock table of the row's
 * own DataSet so the settings are applied to other devices.
 */
using GARRIVAN.DeviceTypes;
using GARRIVAN.Domain.Repository;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GARRIVAN.Domain.Components.DeviceComponents
{
    public class Clock : DeviceComponent, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing row for every persisted property; the class keeps no copy of these values.
        /// </summary>
        DLMdb.ClockRow clockRow;

        /// <summary>
        /// Only SetTime writes these two fields, and they raise no PropertyChanged, so bindings are
        /// not told when they change.
        /// </summary>
        public DateTime PCTime;
        public DateTime PanelTime;

        #region Constructors

        internal Clock(Project project, DLMdb.ClockRow clockRow) : base(project)
        {
            this.clockRow = clockRow;
        }

        #endregion

        #region Properties - Always present

        /// <summary>
        /// Builds one flag byte: DateFormat sits at bit 0, TimeFormat is shifted to bit 1, DST
        /// enabled sets bit 2, and bit 3 is set only when the device's first CCT schedule row has
        /// EventType CCT. For example, with both formats numerically 1, DST on and no schedule
        /// rows, the result is 1|2|4 = 7.
        /// </summary>
        public byte DateTimePreferences
        {
            get
            {
                byte[] settings = new byte[4];
                settings[0] = (byte)DateFormat;
                settings[1] = (byte)((int)TimeFormat << 1);
                settings[2] = (byte)((DSTEnabled ? 1 : 0) << 2);
                DLMdb.CCTScheduleRow[] cctScheduleRow = clockRow.DeviceRow.GetCCTScheduleRows();
                // Any() is checked first so that indexing [0] is never tried on an empty schedule
                // array.
                settings[3] = (byte)((cctScheduleRow.Any() && cctScheduleRow[0].EventType == EventTypeEnum.CCT ? 1 : 0) << 3);
                return (byte)(settings[0] | settings[1] | settings[2] | settings[3]);                
            }
        }

        public short Lat
        {
            get => clockRow.Lat;
            set
            {
                if (Lat == value) return;
                clockRow.Lat = value;
                NotifyPropertyChanged();
            }
        }
        public double LatAsDouble
        {
            get => clockRow.LatAsDouble;
            set
            {
                if (LatAsDouble == value) return;
                clockRow.LatAsDouble = value;
                NotifyPropertyChanged();
            }
        }
        public short Long
        {
            get => clockRow.Long;
            set
            {
                if (Long == value) return;
                clockRow.Long = value;
                NotifyPropertyChanged();
            }
        }
        public double LongAsDouble
        {
            get => clockRow.LongAsDouble;
            set
            {
                if (LongAsDouble == value) return;
                clockRow.LongAsDouble = value;
                NotifyPropertyChanged();
            }
        }
        public short LocOffset
        {
            get => clockRow.LocOffset;
            set
            {
                if (LocOffset == value) return;
                clockRow.LocOffset = value;
                NotifyPropertyChanged();
            }
        }
        public DateFormatEnum DateFormat
        {
            get => clockRow.DateFormat;
            set
            {
                if (DateFormat == value) return;
                clockRow.DateFormat = value;
                NotifyPropertyChanged();
            }
        }
        public TimeFormatEnum TimeFormat
        {
            get => clockRow.TimeFormat;
            set
            {
                if (TimeFormat == value) return;
                clockRow.TimeFormat = value;
                NotifyPropertyChanged();
            }
        }
        public string TimeZoneId
        {
            get => clockRow.TimeZoneId;
            set
            {
                if (TimeZoneId == value) return;
                clockRow.TimeZoneId = value;
                NotifyPropertyChanged();
            }
        }
        public TimeSpan UTCTimeSpan => clockRow.UTCTimeSpan;
        public bool DSTEnabled
        {
            set
            {
                if (DSTEnabled == value) return;
                clockRow.DSTEnabled = value;
                NotifyPropertyChanged();
            }
            get => clockRow.DSTEnabled;
        }

        public byte BegMonth
        {
            get => clockRow.BegMonth;
            set
            {
                if (BegMonth == value) return;
                // Only the low nibble is kept, so 0x13 is stored as 3; the early return compares
                // the unmasked value with the stored one.
                clockRow.BegMonth = (byte)(value & 0x0F);
                NotifyPropertyChanged();
            }
        }

        public byte BegWeek
        {
            get => clockRow.BegWeek;
            set
            {
                if (BegWeek == value) return;

                // In auto mode the week is taken from the high nibble of the value (0x35 stores
                // 3); otherwise the value is ignored and 0x2 is stored.
                clockRow.BegWeek = clockRow.DSTIsAuto ? (byte)((value & 0xF0) >> 4) : (byte)0x2;
                NotifyPropertyChanged();
            }
        }

        public byte BegDay
        {
            get => clockRow.BegDay;
            set
            {
                if (BegDay == value) return;

                // In auto mode the value is ignored and 0x7 is stored; in manual mode the value is
                // stored as given.
                clockRow.BegDay = clockRow.DSTIsAuto ? (byte)0x7 : value;
                NotifyPropertyChanged();
            }
        }

        public bool DSTIsAuto
        {
            get => clockRow.DSTIsAuto;
            set
            {
                if (DSTIsAuto == value) return;

                clockRow.DSTIsAuto = value;
                NotifyPropertyChanged();
            }
        }
        public byte BegDayOfWk
        {
            get => clockRow.BegDayOfWk;
            set
            {
                if (BegDayOfWk == value) return;

                // In auto mode 32 is subtracted before storing (35 stores 3); in manual mode 1 is
                // stored whatever the value.
                clockRow.BegDayOfWk = clockRow.DSTIsAuto ? (byte)(value - 31 - 1) : (byte)1;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Puts the week in the high nibble and the month in the low nibble; 0x2 replaces the week
        /// unless DST is enabled and automatic. For example, BegWeek 3 and BegMonth 4 give 0x34.
        /// </summary>
        public byte StartDayOrdinal => (byte)(((DSTEnabled == false) ? 0x2 : ((DSTIsAuto == false) ? 0x2 : BegWeek)) << 4
                                                               | BegMonth);
        /// <summary>
        /// Returns 32 when DST is off, BegDay in manual mode, and 31 plus the stored BegDayOfWk in
        /// auto mode (a stored 3 gives 34).
        /// </summary>
        public byte StartDayOfMonth => ((DSTEnabled == false) ? (byte)32 : (byte)
                                                             ((DSTIsAuto == false) ? BegDay : (31 + BegDayOfWk)));

        public byte EndMonth
        {
            get => clockRow.EndMonth;
            set
            {
                if (EndMonth == value) return;

                clockRow.EndMonth = (byte)(value & 0x0F);
                NotifyPropertyChanged();
            }
        }

        public byte EndWeek
        {
            get => clockRow.EndWeek;
            set
            {
                if (EndWeek == value) return;

                // Same rule as BegWeek, except the manual-mode constant is 0x1.
                clockRow.EndWeek = DSTIsAuto ? (byte)((value & 0xF0) >> 4) : (byte)0x1;
                NotifyPropertyChanged();
            }
        }

        public byte EndDay
        {
            get => clockRow.EndDay;
            set
            {
                if (EndDay == value) return;

                clockRow.EndDay = DSTIsAuto ? (byte)0x7 : value;
                NotifyPropertyChanged();
            }
        }
        public byte EndDayOfWk
        {
            get => clockRow.EndDayOfWk;
            set
            {
                if (EndDayOfWk == value) return;

                clockRow.EndDayOfWk = DSTIsAuto ? (byte)(value - 31 - 1) : (byte)1;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Same layout as StartDayOrdinal, with 0x1 as the fixed week when DST is off or manual.
        /// </summary>
        public byte EndDayOrdinal => (byte)(((DSTEnabled == false) ? 0x1 : ((DSTIsAuto == false) ? 0x1 : EndWeek)) << 4
                                                             | EndMonth);
        public byte EndDayOfMonth => ((DSTEnabled == false) ? (byte)32 : (byte)
                                                           ((DSTIsAuto == false) ? EndDay : (31 + EndDayOfWk)));

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #endregion

        #region Methods

        /// <summary>
        /// PCTime records the local PC clock at the moment of the call next to the panel's reported
        /// time, so the two can be compared; the DateTime constructor throws
        /// ArgumentOutOfRangeException for an impossible date such as month 13.
        /// </summary>
        public void SetTime(byte hour, byte min, byte sec, byte day, byte month, ushort year)
        {
            PCTime = DateTime.Now;
            PanelTime = new DateTime(year, month, day, hour, min, sec);
        }        
        /// <summary>
        /// A null TimeZoneId falls back to LocOffset, or 0 when that is also null; a blank id gives
        /// 0. Otherwise the system zone's BaseUtcOffset is used, which does not include any
        /// daylight adjustment. For example, -05:30 gives -500 + -30 = -530.
        /// </summary>
        public short UTCOffset()
        {            
            if (clockRow.IsTimeZoneIdNull())
            {
                return (clockRow.IsLocOffsetNull()) ? (short)0 : LocOffset;
            }
            else
            {
                if (string.IsNullOrWhiteSpace(clockRow.TimeZoneId))
                    return 0;

                // FindSystemTimeZoneById throws TimeZoneNotFoundException when the id is not known
                // on this machine.
                System.TimeZoneInfo tzInfo = System.TimeZoneInfo.FindSystemTimeZoneById(clockRow.TimeZoneId);
                return (short)(tzInfo.BaseUtcOffset.Hours * 100 + tzInfo.BaseUtcOffset.Minutes);
            }
        }

        public bool IsLocOffsetNull()
        {
            return clockRow.IsLocOffsetNull();
        }

        public void SetLocOffsetNull()
        {
            clockRow.SetLocOffsetNull();
        }

        /// <summary>
        /// Uses only its arguments, not this instance's state; the parameters share names with the
        /// properties and hide them inside the method.
        /// </summary>
        public string DSTToString(bool DSTEnabled, bool DSTIsAuto, byte BegMonth, byte BegDay, byte BegWeek, byte BegDayOfWk, byte EndMonth, byte EndDay, byte EndWeek, byte EndDayOfWk)
        {
            return DLMdb.ClockRow.DSTToString(DSTEnabled, DSTIsAuto, BegMonth, BegDay, BegWeek, BegDayOfWk, EndMonth, EndDay, EndWeek, EndDayOfWk);
        }

        public string DST
            => clockRow.DST;

        /// <summary>
        /// Reaches the Clock table through the row's own DataSet and passes it this row, so the row
        /// must still belong to a DLMdb table.
        /// </summary>
        public void CopyClockSettingsToSwitches()
        {        
            ((DLMdb)(clockRow.Table.DataSet)).Clock.CopyClockSettingsToSwitches(clockRow);
        }

        public void CopyClockSettingsToPanels()
        {          
            ((DLMdb)(clockRow.Table.DataSet)).Clock.CopyClockSettingsToPanels(clockRow);
        }
        #endregion
    }
}
