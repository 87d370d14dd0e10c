using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;

namespace GARRIVAN.Domain.Repository;

/// <summary>
/// Data-set members that the designer files call and that are written by hand: the open file,
/// the change flag, profile look-up, constraint repair and the row helpers the callers use.
/// </summary>
partial class DLMdb
{
    /// <summary>
    /// Files saved before this version lack the row uniqueness the network tree needs.
    /// </summary>
    public static readonly System.Version NETWORK_TREE_MINIMUM_VERSION = new System.Version(2, 6, 1);

    private System.IO.Stream currentFileStream;

    /// <summary>
    /// The .dlm file last saved or opened.
    /// </summary>
    public string CurrentFileName { get; set; }

    /// <summary>
    /// Set when rows are removed and their changes accepted at once, so that the data set's own
    /// change tracking no longer shows them.
    /// </summary>
    public bool HasChangesFlag { get; private set; }

    public void SetHasChangesFlag()
    {
        HasChangesFlag = true;
    }

    /// <summary>
    /// The profile with the given id in the room; it is created, with its scenes 1 to 16 (those the
    /// controllers' scene tables hold), when the room has none yet.
    /// </summary>
    public ProfileRow GetProfileRow(RoomRow room, byte profileId)
    {
        var profile = Profile.FirstOrDefault(p => p.RowState != DataRowState.Deleted && p.RoomKey == room.Key && p.Id == profileId);
        if (profile != null)
            return profile;

        profile = Profile.NewProfileRow();
        profile.RoomRow = room;
        profile.Id = profileId;
        Profile.AddProfileRow(profile);
        for (byte sceneId = 1; sceneId <= 16; sceneId++)
        {
            var scene = Scene.NewSceneRow();
            scene.ProfileKey = profile.Key;
            scene.Id = sceneId;
            Scene.Rows.Add(scene);
        }
        return profile;
    }

    /// <summary>
    /// After a load that broke constraints, removes the rows in error and enables the constraints
    /// again, up to <paramref name="maxAttempts"/> times. Returns true when the data set is
    /// consistent again.
    /// </summary>
    private bool HandleConstraintExceptionForDebugging(int maxAttempts)
    {
        for (int attempt = 0; attempt < maxAttempts; attempt++)
        {
            EnforceConstraints = false;
            foreach (DataTable table in Tables)
            {
                foreach (DataRow row in table.GetErrors())
                {
                    row.Delete();
                }
            }
            AcceptChanges();

            try
            {
                EnforceConstraints = true;
                LoadOperatingMode.TableNewRow += LoadOperatingMode_TableNewRow;
                return true;
            }
            catch (ConstraintException)
            {
            }
        }
        return false;
    }

    public partial class NetworkDeviceDataTable
    {
        public NetworkDeviceRow AddNetworkDeviceRow(BuildingRow parentBuildingRowByFK_Building_NetworkDevice, string Description, int DeviceType, int ParentDeviceType)
        {
            var row = NewNetworkDeviceRow();
            row.BuildingKey = parentBuildingRowByFK_Building_NetworkDevice.Key;
            row.Description = Description;
            row.DeviceType = DeviceType;
            row.ParentDeviceType = ParentDeviceType;
            Rows.Add(row);
            return row;
        }
    }

    public partial class NetworkEnclosureDataTable
    {
        public NetworkEnclosureRow AddNetworkEnclosureRow(NetworkDeviceRow parentNetworkDeviceRowByFK_NetworkDevice_NetworkEnclosure)
        {
            var row = NewNetworkEnclosureRow();
            row.DeviceKey = parentNetworkDeviceRowByFK_NetworkDevice_NetworkEnclosure.Key;
            Rows.Add(row);
            return row;
        }
    }

    public partial class ModemDataTable
    {
        public ModemRow AddModemRow(NetworkDeviceRow networkDevice, NetworkEnclosureRow enclosure, NetworkSwitchRow networkSwitch, SegmanRow segman, string IPAddress, RouterRow router)
        {
            var row = NewModemRow();
            row.DeviceKey = networkDevice.Key;
            if (enclosure != null) row.EnclosureKey = enclosure.DeviceKey;
            if (networkSwitch != null) row.SwitchKey = networkSwitch.DeviceKey;
            if (segman != null) row.SegmanKey = segman.DeviceKey;
            if (router != null) row.RouterKey = router.NetworkDeviceKey;
            row.IPAddress = IPAddress;
            Rows.Add(row);
            return row;
        }
    }

    public partial class SegmanDataTable
    {
        public SegmanRow AddSegmanRow(NetworkDeviceRow networkDevice, NetworkEnclosureRow enclosure, NetworkSwitchRow networkSwitch, string IPAddress)
        {
            var row = NewSegmanRow();
            row.DeviceKey = networkDevice.Key;
            if (enclosure != null) row.EnclosureKey = enclosure.DeviceKey;
            if (networkSwitch != null) row.SwitchKey = networkSwitch.DeviceKey;
            row.IPAddress = IPAddress;
            Rows.Add(row);
            return row;
        }
    }

    public partial class NetworkSwitchDataTable
    {
        public NetworkSwitchRow AddNetworkSwitchRow(NetworkDeviceRow networkDevice, NetworkEnclosureRow enclosure, NetworkSwitchRow parentSwitch, string IPAddress)
        {
            var row = NewNetworkSwitchRow();
            row.DeviceKey = networkDevice.Key;
            if (enclosure != null) row.EnclosureKey = enclosure.DeviceKey;
            if (parentSwitch != null) row.SwitchKey = parentSwitch.DeviceKey;
            row.IPAddress = IPAddress;
            Rows.Add(row);
            return row;
        }
    }

    public partial class RouterDataTable
    {
        public RouterRow AddRouterRow(int NetDeviceId, string MACAddress, int NetworkNumber, string IPAddress, string SubnetMask, string Gateway, string Model, bool IsBBMD, int Port,
            NetworkDeviceRow networkDevice, NetworkEnclosureRow enclosure, NetworkSwitchRow networkSwitch, SegmanRow segman, RouterRow parentRouter)
        {
            var row = NewRouterRow();
            row.NetDeviceId = NetDeviceId;
            row.MACAddress = MACAddress;
            row.NetworkNumber = NetworkNumber;
            row.IPAddress = IPAddress;
            row.SubnetMask = SubnetMask;
            row.Gateway = Gateway;
            row.Model = Model;
            row.IsBBMD = IsBBMD;
            row.Port = Port;
            row.NetworkDeviceKey = networkDevice.Key;
            if (enclosure != null) row.EnclosureKey = enclosure.DeviceKey;
            if (networkSwitch != null) row.SwitchKey = networkSwitch.DeviceKey;
            if (segman != null) row.SegmanKey = segman.DeviceKey;
            Rows.Add(row);
            return row;
        }
    }

    public partial class VersionDataTable
    {
        public VersionRow AddVersionRow(int Major, int Minor, int Build, int Revision)
        {
            var row = NewVersionRow();
            row.Major = Major;
            row.Minor = Minor;
            row.Build = Build;
            row.Revision = Revision;
            Rows.Add(row);
            return row;
        }
    }

    public partial class LoadBankDataTable
    {
        public LoadBankRow AddLoadBankRow(DeviceRow parentDeviceRowByDevice_LoadBank, int Index, int BankType, int Phase)
        {
            var row = NewLoadBankRow();
            row.DeviceKey = parentDeviceRowByDevice_LoadBank.Key;
            row.Index = Index;
            row.BankType = (BankTypeEnum)BankType;
            row.Phase = Phase;
            Rows.Add(row);
            return row;
        }
    }

    public partial class GroupButtonDataTable
    {
        public GroupButtonRow AddGroupButtonRow(GroupRow parentGroupRowByFK_Group_GroupButton, ButtonRow parentButtonRowByFK_Button_GroupButton, ProfileRow parentProfileRowByFK_Profile_GroupButton)
        {
            var row = NewGroupButtonRow();
            row.GroupKey = parentGroupRowByFK_Group_GroupButton.Key;
            row.ButtonKey = parentButtonRowByFK_Button_GroupButton.Key;
            row.ProfileKey = parentProfileRowByFK_Profile_GroupButton.Key;
            Rows.Add(row);
            return row;
        }
    }

    public partial class SceneButtonDataTable
    {
        public SceneButtonRow AddSceneButtonRow(SceneRow parentSceneRowByFK_Scene_SceneButton, ButtonRow parentButtonRowByFK_Button_SceneButton)
        {
            var row = NewSceneButtonRow();
            row.SceneKey = parentSceneRowByFK_Scene_SceneButton.Key;
            row.ButtonKey = parentButtonRowByFK_Button_SceneButton.Key;
            Rows.Add(row);
            return row;
        }
    }

    public partial class InputProfileDataTable
    {
        public InputProfileRow AddInputProfileRow(ButtonRow parentButtonRowByFK_Button_ButtonProfile, ProfileRow parentProfileRowByFK_Profile_ButtonProfile, int InputType)
        {
            var row = NewInputProfileRow();
            row.ButtonKey = parentButtonRowByFK_Button_ButtonProfile.Key;
            row.ProfileKey = parentProfileRowByFK_Profile_ButtonProfile.Key;
            row.InputType = (ButtonTypeEnum)InputType;
            Rows.Add(row);
            return row;
        }
    }

    public partial class HolidayDataTable
    {
        /// <summary>
        /// The unassigned holiday (slot 255) on the given date with the given duration, if any.
        /// </summary>
        public HolidayRow GetHoliday(DateTime when, byte duration)
        {
            return this.FirstOrDefault(h => h.RowState != DataRowState.Deleted && h.Slot == 255 && h.Date == when && h.Dur == duration);
        }
    }

    public partial class CCTEventDataTable
    {
        public const uint DEFAULT_CCT = 5500;
        public const uint DEFAULT_DLM = 100;

        public CCTEventRow AddCCTEventRow(int DeviceKey, CCTScheduleRow parentCCTScheduleRowByFK_CCTSchedule_CCTEvent, int EventNumber, string Description,
            DateTime StartTime, byte StartHour, byte StartMinute, int StartOffset, DateTime EndTime, byte EndHour, byte EndMinute, int EndOffset,
            int CCTLevelType, uint TargetCCT, uint TargetDLM)
        {
            var row = NewCCTEventRow();
            row.DeviceKey = DeviceKey;
            row.CCTScheduleRow = parentCCTScheduleRowByFK_CCTSchedule_CCTEvent;
            row.EventNumber = EventNumber;
            row.Description = Description;
            row.StartTime = StartTime;
            row.StartHour = StartHour;
            row.StartMinute = StartMinute;
            row.StartOffset = StartOffset;
            row.EndTime = EndTime;
            row.EndHour = EndHour;
            row.EndMinute = EndMinute;
            row.EndOffset = EndOffset;
            row.CCTLevelType = (CCTLevelTypeEnum)CCTLevelType;
            row.TargetCCT = TargetCCT;
            row.TargetDLM = TargetDLM;
            Rows.Add(row);
            return row;
        }
    }

    public partial class CCTScheduleRow
    {
        readonly DateTime AstroDefaultStartEndTime = new DateTime(1, 1, 1, 0, 0, 0, 0);
        public byte AstroDefaultMinute = 0;
        public int CustomDefaultOffset = 0;
        public int CustomDefaultCCTLevelType = (int)CCTLevelTypeEnum.Kelvin;

        public EventTypeEnum EventType
        {
            get => (EventTypeEnum)EventTypeInt;
            set => EventTypeInt = (int)value;
        }
    }

    public partial class DaylightingRow
    {
        /// <summary>
        /// Null in the row stands for false: the component stores false as null.
        /// </summary>
        public bool CanSceneDisable
        {
            get => !IsNull(tableDaylighting.CanSceneDisableColumn) && (bool)this[tableDaylighting.CanSceneDisableColumn];
            set => this[tableDaylighting.CanSceneDisableColumn] = value;
        }

        /// <summary>
        /// Null in the row stands for true: the component stores true as null.
        /// </summary>
        public bool IsFollowAfterHours
        {
            get => IsNull(tableDaylighting.IsFollowAfterHoursColumn) || (bool)this[tableDaylighting.IsFollowAfterHoursColumn];
            set => this[tableDaylighting.IsFollowAfterHoursColumn] = value;
        }
    }

    public partial class ControllerRow
    {
        /// <summary>
        /// The line voltage; null in the row stands for the default of 120 V.
        /// </summary>
        public ushort LineVoltage
        {
            get => IsNull(tableController.LineVoltageColumn) ? (ushort)120 : (ushort)this[tableController.LineVoltageColumn];
            set => this[tableController.LineVoltageColumn] = value;
        }

        /// <summary>
        /// The measured current; null in the row stands for zero.
        /// </summary>
        public ushort RawMilliAmps
        {
            get => IsNull(tableController.RawMilliAmpsColumn) ? (ushort)0 : (ushort)this[tableController.RawMilliAmpsColumn];
            set => this[tableController.RawMilliAmpsColumn] = value;
        }
    }

    public partial class ClockRow
    {
        /// <summary>
        /// The time synchronisation interval; null in the row stands for zero (the default).
        /// </summary>
        public ushort SyncInter
        {
            get => IsNull(tableClock.SyncInterColumn) ? (ushort)0 : (ushort)this[tableClock.SyncInterColumn];
            set => this[tableClock.SyncInterColumn] = value;
        }
    }

    public partial class LoadsRow
    {
        /// <summary>
        /// The load number as stored in the row.
        /// </summary>
        public byte RawLoadId => LoadId;
    }

    public partial class ClockRow
    {
        /// <summary>
        /// Latitude in degrees; the row keeps hundredths of a degree.
        /// </summary>
        public double LatAsDouble
        {
            get => Lat / 100.0;
            set => Lat = (short)Math.Round(value * 100);
        }

        /// <summary>
        /// Longitude in degrees; the row keeps hundredths of a degree.
        /// </summary>
        public double LongAsDouble
        {
            get => Long / 100.0;
            set => Long = (short)Math.Round(value * 100);
        }

        /// <summary>
        /// The local offset from UTC; the row keeps it as hours * 100 + minutes (-530 is -5:30).
        /// </summary>
        public TimeSpan UTCTimeSpan => IsLocOffsetNull() ? TimeSpan.Zero : new TimeSpan(LocOffset / 100, LocOffset % 100, 0);

        public string DST => DSTToString(DSTEnabled, DSTIsAuto, BegMonth, BegDay, BegWeek, BegDayOfWk, EndMonth, EndDay, EndWeek, EndDayOfWk);

        /// <summary>
        /// The daylight saving rule in words, e.g. "2nd Sunday of March to 1st Sunday of November".
        /// </summary>
        public static string DSTToString(bool DSTEnabled, bool DSTIsAuto, byte BegMonth, byte BegDay, byte BegWeek, byte BegDayOfWk, byte EndMonth, byte EndDay, byte EndWeek, byte EndDayOfWk)
        {
            if (!DSTEnabled)
                return "Disabled";
            if (DSTIsAuto)
                return "Automatic";
            return $"{Part(BegMonth, BegDay, BegWeek, BegDayOfWk)} to {Part(EndMonth, EndDay, EndWeek, EndDayOfWk)}";
        }

        private static string Part(byte month, byte day, byte week, byte dayOfWeek)
        {
            string monthName = month >= 1 && month <= 12 ? System.Globalization.DateTimeFormatInfo.CurrentInfo.GetMonthName(month) : month.ToString();
            if (week == 0)
                return $"{monthName} {day}";
            return $"{AddOrdinal(week)} {GetDayOfWeek(dayOfWeek)} of {monthName}";
        }
    }

    public partial class ClockDataTable
    {
        public void CopyClockSettingsToSwitches(ClockRow source) => CopyClockSettings(source, d => d.IsSwitch());

        public void CopyClockSettingsToPanels(ClockRow source) => CopyClockSettings(source, d => d.IsPanel());

        /// <summary>
        /// Copies location, time zone, formats and daylight saving rule to the clocks of the
        /// devices of the chosen kind.
        /// </summary>
        private void CopyClockSettings(ClockRow source, Func<GARRIVAN.DeviceTypes.Enums.DeviceTypeEnum, bool> kind)
        {
            var names = new[] { "Lat", "Long", "LocOffset", "TimeZoneId", "DateFormat", "TimeFormat", "DSTEnabled", "DSTIsAuto",
                "BegMonth", "BegWeek", "BegDay", "BegDayOfWk", "EndMonth", "EndWeek", "EndDay", "EndDayOfWk" };
            foreach (var clock in this.Where(c => c != source && c.RowState != DataRowState.Deleted && c.DeviceRow != null && kind(c.DeviceRow.DeviceType)))
            {
                foreach (var name in names)
                    clock[name] = source[name];
            }
        }
    }

    public partial class OccupyRow
    {
        public EventActionEnum OccupiedActionEnum
        {
            get => (EventActionEnum)OccupiedAction;
            set => OccupiedAction = (byte)value;
        }

        public EventActionEnum VacantActionEnum
        {
            get => (EventActionEnum)VacantAction;
            set => VacantAction = (byte)value;
        }

        public PriorityLevelEnum PriorityEnum
        {
            get => (PriorityLevelEnum)Priority;
            set => Priority = (byte)value;
        }

        public string ActiveDaysAbbreviatedString => DLMdb.ActiveDaysAbbreviatedString(ActiveDays);

        /// <summary>
        /// The sensor device that drives the group; null when none is set.
        /// </summary>
        public DeviceRow OccupancySensor
        {
            get => IsOccupancySensorKeyNull() ? null : ((DLMdb)Table.DataSet).Device.FindByKey(OccupancySensorKey);
            set
            {
                if (value == null)
                    SetOccupancySensorKeyNull();
                else
                    OccupancySensorKey = value.Key;
            }
        }
    }

    public partial class SensorInputRow
    {
        /// <summary>
        /// The scene the sensor input recalls in the profile, or null.
        /// </summary>
        public SceneRow GetScene(byte profileId)
        {
            return GetSceneSensorRows().Select(s => s.SceneRow).FirstOrDefault(s => s != null && s.ProfileRow != null && s.ProfileRow.Id == profileId);
        }

        public void SetScene(byte profileId, SceneRow scene)
        {
            var db = (DLMdb)Table.DataSet;
            foreach (var old in GetSceneSensorRows().Where(s => s.SceneRow != null && s.SceneRow.ProfileRow.Id == profileId).ToList())
                old.Delete();
            if (scene == null)
                return;
            var row = db.SceneSensor.NewSceneSensorRow();
            row.SensorKey = Key;
            row.SceneKey = scene.Key;
            db.SceneSensor.AddSceneSensorRow(row);
        }
    }

    public partial class InputRow
    {
        private DeviceRow RoomOwner => ((DLMdb)Table.DataSet).Device.FindByKey(DeviceKey);

        private IEnumerable<ProfileRow> RoomProfiles => RoomOwner?.RoomRow?.GetProfileRows() ?? new ProfileRow[0];

        private bool IsSensorInput => !IsSensorKeyNull();

        /// <summary>
        /// Links the input to every load of the room in every profile.
        /// </summary>
        public void LinkLoads()
        {
            var db = (DLMdb)Table.DataSet;
            var loads = db.Loads.Where(l => l.DeviceRow != null && l.DeviceRow.RoomRow == RoomOwner?.RoomRow).ToList();
            foreach (var profile in RoomProfiles)
            {
                foreach (var load in loads)
                {
                    if (db.InputLoad.Any(il => il.RowState != DataRowState.Deleted && il.LoadKey == load.Key && il.ProfileKey == profile.Key && Owns(il)))
                        continue;
                    var row = db.InputLoad.NewInputLoadRow();
                    row.LoadKey = load.Key;
                    row.ProfileKey = profile.Key;
                    if (IsSensorInput) row.SensorKey = SensorKey; else row.ButtonKey = ButtonKey;
                    db.InputLoad.AddInputLoadRow(row);
                }
            }
        }

        public void UnlinkLoads()
        {
            var db = (DLMdb)Table.DataSet;
            db.InputLoad.Where(il => il.RowState != DataRowState.Deleted && Owns(il)).Delete();
        }

        /// <summary>
        /// Gives the input a profile entry in every profile of the room: a sensor profile for a
        /// sensor input, a button profile (a load button) for a button input.
        /// </summary>
        public void LinkProfile(LMINOperatingModeEnum mode)
        {
            var db = (DLMdb)Table.DataSet;
            foreach (var profile in RoomProfiles)
            {
                if (IsSensorInput)
                {
                    if (profile.GetSensorProfileRows().Any(sp => sp.SensorKey == SensorKey))
                        continue;
                    var row = db.SensorProfile.NewSensorProfileRow();
                    row.SensorKey = SensorKey;
                    row.ProfileKey = profile.Key;
                    db.SensorProfile.AddSensorProfileRow(row);
                }
                else if (!profile.GetInputProfileRows().Any(ip => ip.ButtonKey == ButtonKey))
                {
                    var button = db.Button.FindByKey(ButtonKey);
                    if (button != null)
                        db.InputProfile.AddInputProfileRow(button, profile, (int)ButtonTypeEnum.Load);
                }
            }
        }

        public void UnlinkAllProfiles()
        {
            var db = (DLMdb)Table.DataSet;
            if (IsSensorInput)
                db.SensorProfile.Where(sp => sp.RowState != DataRowState.Deleted && sp.SensorKey == SensorKey).Delete();
            else
                db.InputProfile.Where(ip => ip.RowState != DataRowState.Deleted && ip.ButtonKey == ButtonKey).Delete();
        }

        private bool Owns(InputLoadRow row) => IsSensorInput ? !row.IsSensorKeyNull() && row.SensorKey == SensorKey : !row.IsButtonKeyNull() && row.ButtonKey == ButtonKey;
    }

    public partial class LoadsRow
    {
        /// <summary>
        /// The device of the controller that owns this load.
        /// </summary>
        public DeviceRow DeviceRow => ControllerRow?.DeviceRow;
    }
}

/// <summary>
/// Writes the project database as indented UTF-8 XML to a .dlm file.
/// </summary>
public class DlmXmlWriter : System.Xml.XmlTextWriter
{
    public DlmXmlWriter(string fileName) : base(fileName, System.Text.Encoding.UTF8)
    {
        Formatting = System.Xml.Formatting.Indented;
    }
}

public static class DataRowCollectionExtensions
{
    /// <summary>
    /// Deletes every row of the sequence.
    /// </summary>
    public static void Delete<T>(this IEnumerable<T> rows) where T : DataRow
    {
        foreach (var row in rows.ToList())
        {
            row.Delete();
        }
    }
}
