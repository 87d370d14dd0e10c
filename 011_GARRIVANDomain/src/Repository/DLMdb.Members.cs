using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRIVAN.DeviceTypes;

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
    /// The profile with the given id in the room; it is created when the room has none yet.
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
            row.BankType = BankType;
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
