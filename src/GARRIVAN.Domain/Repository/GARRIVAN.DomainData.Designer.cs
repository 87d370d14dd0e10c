#pragma warning disable 1591

using System;
using System.Linq;

namespace GARRIVAN.Domain.Repository {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DLMdb : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class WirelessEventRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsScheduledEventIDNull() {
                return this.IsNull(this.tableWirelessEvent.ScheduledEventIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetScheduledEventIDNull() {
                this[this.tableWirelessEvent.ScheduledEventIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsWirelessScheduleKeyNull() {
                return this.IsNull(this.tableWirelessEvent.WirelessScheduleKeyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetWirelessScheduleKeyNull() {
                this[this.tableWirelessEvent.WirelessScheduleKeyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsWirelessSceneKeyNull() {
                return this.IsNull(this.tableWirelessEvent.WirelessSceneKeyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetWirelessSceneKeyNull() {
                this[this.tableWirelessEvent.WirelessSceneKeyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNameNull() {
                return this.IsNull(this.tableWirelessEvent.NameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNameNull() {
                this[this.tableWirelessEvent.NameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEventTypeNull() {
                return this.IsNull(this.tableWirelessEvent.EventTypeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEventTypeNull() {
                this[this.tableWirelessEvent.EventTypeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHourNull() {
                return this.IsNull(this.tableWirelessEvent.HourColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHourNull() {
                this[this.tableWirelessEvent.HourColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMinuteNull() {
                return this.IsNull(this.tableWirelessEvent.MinuteColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMinuteNull() {
                this[this.tableWirelessEvent.MinuteColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOffsetNull() {
                return this.IsNull(this.tableWirelessEvent.OffsetColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOffsetNull() {
                this[this.tableWirelessEvent.OffsetColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIsStartNull() {
                return this.IsNull(this.tableWirelessEvent.IsStartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIsStartNull() {
                this[this.tableWirelessEvent.IsStartColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDoRetriggersNull() {
                return this.IsNull(this.tableWirelessEvent.DoRetriggersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDoRetriggersNull() {
                this[this.tableWirelessEvent.DoRetriggersColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class WirelessScheduleRow : global::System.Data.DataRow {
            
            private WirelessScheduleDataTable tableWirelessSchedule;

            public void SafeDelete()
            {
                ((DLMdb)Table.DataSet).SafeDelete(this);
            }
            public bool UseStartAndEndEvents
            {
                get
                {
                    return GetWirelessEventRows().Count() > 1;
                }
                
            }

            public bool RunOnHolidays
            {
                get
                {
                    return (ActiveDays & 0x80) == 0x80;
                }
                
            }

            public string StartEventID
            {
                get
                {
                    if(!ScheduleID.Contains(':')) return String.Empty;
                    return this.ScheduleID.Substring(0, ScheduleID.IndexOf(':'));
                }
                set
                {
                    if (!ScheduleID.Contains(':'))
                    {
                        this.ScheduleID = $"{value}:";
                        return;
                    }
                    this.ScheduleID = $"{value}{ScheduleID.Substring(ScheduleID.IndexOf(':'))}";
                }
            }
            public string EndEventID
            {
                get
                {
                    if (!ScheduleID.Contains(':')) return String.Empty;
                    return this.ScheduleID.Substring(ScheduleID.IndexOf(':')+1);
                }
                set
                {
                    if (!ScheduleID.Contains(':'))
                    {
                        this.ScheduleID = $":{value}";
                        return;
                    }
                    this.ScheduleID = $"{this.ScheduleID.Substring(0,ScheduleID.IndexOf(':')+1)}{value}";
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal WirelessScheduleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableWirelessSchedule = ((WirelessScheduleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int Key {
                get {
                    return ((int)(this[this.tableWirelessSchedule.KeyColumn]));
                }
                set {
                    this[this.tableWirelessSchedule.KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string ScheduleID {
                get {
                    return ((string)(this[this.tableWirelessSchedule.ScheduleIDColumn]));
                }
                set {
                    this[this.tableWirelessSchedule.ScheduleIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableWirelessSchedule.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'WirelessSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWirelessSchedule.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public byte Type {
                get {
                    try {
                        return ((byte)(this[this.tableWirelessSchedule.TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type\' in table \'WirelessSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWirelessSchedule.TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int ActiveDays {
                get {
                    try {
                        return ((int)(this[this.tableWirelessSchedule.ActiveDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ActiveDays\' in table \'WirelessSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWirelessSchedule.ActiveDaysColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNameNull() {
                return this.IsNull(this.tableWirelessSchedule.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNameNull() {
                this[this.tableWirelessSchedule.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTypeNull() {
                return this.IsNull(this.tableWirelessSchedule.TypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTypeNull() {
                this[this.tableWirelessSchedule.TypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsActiveDaysNull() {
                return this.IsNull(this.tableWirelessSchedule.ActiveDaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetActiveDaysNull() {
                this[this.tableWirelessSchedule.ActiveDaysColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public WirelessEventRow[] GetWirelessEventRows() {
                if ((this.Table.ChildRelations["FK_WirelessSchedule_WirelessEvent"] == null)) {
                    return new WirelessEventRow[0];
                }
                else {
                    return ((WirelessEventRow[])(base.GetChildRows(this.Table.ChildRelations["FK_WirelessSchedule_WirelessEvent"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FolderScheduleRow[] GetFolderScheduleRows() {
                if ((this.Table.ChildRelations["WirelessSchedule_FolderSchedule"] == null)) {
                    return new FolderScheduleRow[0];
                }
                else {
                    return ((FolderScheduleRow[])(base.GetChildRows(this.Table.ChildRelations["WirelessSchedule_FolderSchedule"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class EventRow : global::System.Data.DataRow {
            public const int EVENT_SLOT_COUNT = 256;
            
            private EventDataTable tableEvent;

            public GARRIVAN.DeviceTypes.EventActionEnum ActionEnum
            {
                get
                {
                    if (this.Act == 100) return DeviceTypes.EventActionEnum.Unused;
                    return (GARRIVAN.DeviceTypes.EventActionEnum)this.Act;
                }
                set
                {
                    if (value == DeviceTypes.EventActionEnum.Unused) this.Act = 100;
                    else this.Act = (byte) value;
                }
            }
            public GARRIVAN.DeviceTypes.PriorityLevelEnum PriorityEnum
            {
                get
                {
                    return (DeviceTypes.PriorityLevelEnum)this.Pri;
                }
                set
                {
                    if((value<DeviceTypes.PriorityLevelEnum.Level_01_ManualLifeSafety)||(value>DeviceTypes.PriorityLevelEnum.Level_16)) this.Pri = 255;
                    else this.Pri = (byte)value;
                }
            }

            public DateTime Time
            {
                get
                {
                    Byte hr = 0;
                    Byte min = 0;
                    if (!this.IsHourNull()) hr = this.Hour;
                    if (!this.IsMinNull()) min = this.Min;
                    return new DateTime(1, 1, 1, hr, min, 0);
                }
                set
                {
                    this.Hour = (byte)value.Hour;
                    this.Min = (byte)value.Minute;
                }
            }

            public byte ActiveDays
            {
                get
                {
                    byte days = 0;
                    if (this.Ho1) days |= 0x01;
                    if (this.Mo2) days |= 0x02;
                    if (this.Tu3) days |= 0x04;
                    if (this.We4) days |= 0x08;
                    if (this.Th5) days |= 0x10;
                    if (this.Fr6) days |= 0x20;
                    if (this.Sa7) days |= 0x40;
                    if (this.Su8) days |= 0x80;
                    return days;
                }
                set
                {
                    if ((value & 0x01) == 0x01) this.Ho1 = true;
                    else this.SetHo1Null();
                    if ((value & 0x02) == 0x02) this.Mo2 = true;
                    else this.SetMo2Null();
                    if ((value & 0x04) == 0x04) this.Tu3 = true;
                    else this.SetTu3Null();
                    if ((value & 0x08) == 0x08) this.We4 = true;
                    else this.SetWe4Null();
                    if ((value & 0x10) == 0x10) this.Th5 = true;
                    else this.SetTh5Null();
                    if ((value & 0x20) == 0x20) this.Fr6 = true;
                    else this.SetFr6Null();
                    if ((value & 0x40) == 0x40) this.Sa7 = true;
                    else this.SetSa7Null();
                    if ((value & 0x80) == 0x80) this.Su8 = true;
                    else this.SetSu8Null();
                }
            }

            public string ActiveDaysAbbreviatedString
            {
                get
                {
                    return DLMdb.ActiveDaysAbbreviatedString(this.ActiveDays);
                }
            }
            public string ActiveDaysString
            {
                get
                {
                    return DLMdb.ActiveDays(this.ActiveDays);
                }
            }

            public override string ToString()
            {
                if((ActionEnum == DeviceTypes.EventActionEnum.SceneOn) || (ActionEnum == DeviceTypes.EventActionEnum.ScheduledScene))
                    return $"Action={this.ActionEnum} at {this.Hour:D02}:{this.Min:D02} on scene={this.SceneRow?.Id} {this.Descr}";
                return $"Action={this.ActionEnum} at {this.Hour:D02}:{this.Min:D02} on grp={this.GroupRow?.Id} {this.Descr}";
            }

            public bool IsActive
            {
                get
                {
                    if ((this.GroupRow == null) && (this.SceneRow == null)) return false;
                    if (this.ActiveDays == 0) return false;
                    return  true;
                }
            }

            public void SafeDelete()
            {
                ((DLMdb)Table.DataSet).SafeDelete(this);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal EventRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEvent = ((EventDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int Key {
                get {
                    return ((int)(this[this.tableEvent.KeyColumn]));
                }
                set {
                    this[this.tableEvent.KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int DeviceKey {
                get {
                    return ((int)(this[this.tableEvent.DeviceKeyColumn]));
                }
                set {
                    this[this.tableEvent.DeviceKeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int GroupKey {
                get {
                    try {
                        return ((int)(this[this.tableEvent.GroupKeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GroupKey\' in table \'Event\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEvent.GroupKeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int SceneKey {
                get {
                    try {
                        return ((int)(this[this.tableEvent.SceneKeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SceneKey\' in table \'Event\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEvent.SceneKeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string Descr {
                get {
                    if (this.IsDescrNull()) return "";
                    return ((string)(this[this.tableEvent.DescrColumn]));
                }
                set {
                    this[this.tableEvent.DescrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public byte Slot {
                get {
                    return ((byte)(this[this.tableEvent.SlotColumn]));
                }
                set {
                    this[this.tableEvent.SlotColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public byte Act {
                get {
                    return ((byte)(this[this.tableEvent.ActColumn]));
                }
                set {
                    this[this.tableEvent.ActColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public byte Pri {
                get {
                    if (this.IsPriNull()) return 0x08;
                    return ((byte)(this[this.tableEvent.PriColumn]));
                }
                set {
                    this[this.tableEvent.PriColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public byte Hour {
                get {
                    if (this.IsHourNull()) return 0;
                    return ((byte)(this[this.tableEvent.HourColumn]));
                }
                set {
                    this[this.tableEvent.HourColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public byte Min {
                get {
                    if (this.IsMinNull()) return 0;
                    return ((byte)(this[this.tableEvent.MinColumn]));
                }
                set {
                    this[this.tableEvent.MinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool Ho1 {
                get {
                    if (this.IsHo1Null()) return false;
                    return ((bool)(this[this.tableEvent.Ho1Column]));
                }
                set {
                    this[this.tableEvent.Ho1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool Mo2 {
                get {
                    if (this.IsMo2Null()) return false;
                    return ((bool)(this[this.tableEvent.Mo2Column]));
                }
                set {
                    this[this.tableEvent.Mo2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool Tu3 {
                get {
                    if (this.IsTu3Null()) return false;
                    return ((bool)(this[this.tableEvent.Tu3Column]));
                }
                set {
                    this[this.tableEvent.Tu3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool We4 {
                get {
                    if (this.IsWe4Null()) return false;
                    return ((bool)(this[this.tableEvent.We4Column]));
                }
                set {
                    this[this.tableEvent.We4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool Th5 {
                get {
                    if (this.IsTh5Null()) return false;
                    return ((bool)(this[this.tableEvent.Th5Column]));
                }
                set {
                    this[this.tableEvent.Th5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool Fr6 {
                get {
                    if (this.IsFr6Null()) return false;
                    return ((bool)(this[this.tableEvent.Fr6Column]));
                }
                set {
                    this[this.tableEvent.Fr6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool Sa7 {
                get {
                    if (this.IsSa7Null()) return false;
                    return ((bool)(this[this.tableEvent.Sa7Column]));
                }
                set {
                    this[this.tableEvent.Sa7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool Su8 {
                get {
                    if (this.IsSu8Null()) return false;
                    return ((bool)(this[this.tableEvent.Su8Column]));
                }
                set {
                    this[this.tableEvent.Su8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DeviceRow DeviceRow {
                get {
                    return ((DeviceRow)(this.GetParentRow(this.Table.ParentRelations["FK_Device_Event"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Device_Event"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GroupRow GroupRow {
                get {
                    return ((GroupRow)(this.GetParentRow(this.Table.ParentRelations["Group_Event"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Group_Event"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SceneRow SceneRow {
                get {
                    return ((SceneRow)(this.GetParentRow(this.Table.ParentRelations["Scene_Event"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Scene_Event"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGroupKeyNull() {
                return this.IsNull(this.tableEvent.GroupKeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGroupKeyNull() {
                this[this.tableEvent.GroupKeyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSceneKeyNull() {
                return this.IsNull(this.tableEvent.SceneKeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSceneKeyNull() {
                this[this.tableEvent.SceneKeyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDescrNull() {
                return this.IsNull(this.tableEvent.DescrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDescrNull() {
                this[this.tableEvent.DescrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPriNull() {
                return this.IsNull(this.tableEvent.PriColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPriNull() {
                this[this.tableEvent.PriColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHourNull() {
                return this.IsNull(this.tableEvent.HourColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHourNull() {
                this[this.tableEvent.HourColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMinNull() {
                return this.IsNull(this.tableEvent.MinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMinNull() {
                this[this.tableEvent.MinColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHo1Null() {
                return this.IsNull(this.tableEvent.Ho1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHo1Null() {
                this[this.tableEvent.Ho1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMo2Null() {
                return this.IsNull(this.tableEvent.Mo2Column);
            }
        }
    }
}

#pragma warning restore 1591
