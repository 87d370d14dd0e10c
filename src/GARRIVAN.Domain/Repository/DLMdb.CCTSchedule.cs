using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GARRIVAN.DeviceTypes;
using System.Diagnostics;

namespace GARRIVAN.Domain.Repository
{
    public partial class DLMdb
    {
        public partial class CCTScheduleRow : DataRow
        {
            private void AddDefaultAstroEvents(int numEvents)
            {
                var table = ((DLMdb)Table.DataSet).CCTEvent;

                table.AddCCTEventRow(
                    DeviceKey,
                    this,
                    1,
                    DefaultDescription,
                    AstroDefaultStartEndTime,
                    (byte)AstroDefaultStartHours[0],
                    AstroDefaultMinute,
                    AstroDefaultStartOffset[0],
                    AstroDefaultStartEndTime,
                    (byte)AstroDefaultEndHours[0],
                    AstroDefaultMinute,
                    AstroDefaultEndOffset[0],
                    AstroDefaultCCTLevelType,
                    AstroDefaultKelvinLevel[0],
                    AstroDefaultDLMLevel[0]
                );
                table.AddCCTEventRow(
                    DeviceKey,
                    this,
                    2,
                    DefaultDescription,
                    AstroDefaultStartEndTime,
                    (byte)AstroDefaultStartHours[1],
                    AstroDefaultMinute,
                    AstroDefaultStartOffset[1],
                    AstroDefaultStartEndTime,
                    (byte)AstroDefaultEndHours[1],
                    AstroDefaultMinute,
                    AstroDefaultEndOffset[1],
                    AstroDefaultCCTLevelType,
                    AstroDefaultKelvinLevel[1],
                    AstroDefaultDLMLevel[1]
                );
                if (numEvents > 2)
                {
                    table.AddCCTEventRow(
                        DeviceKey,
                        this,
                        3,
                        DefaultDescription,
                        AstroDefaultStartEndTime,
                        (byte)AstroDefaultStartHours[2],
                        AstroDefaultMinute,
                        AstroDefaultStartOffset[2],
                        AstroDefaultStartEndTime,
                        (byte)AstroDefaultEndHours[2],
                        AstroDefaultMinute,
                        AstroDefaultEndOffset[2],
                        AstroDefaultCCTLevelType,
                        AstroDefaultKelvinLevel[2],
                        AstroDefaultDLMLevel[2]
                    );
                }
                if (numEvents > 3)
                {
                    table.AddCCTEventRow(
                        DeviceKey,
                        this,
                        4,
                        DefaultDescription,
                        AstroDefaultStartEndTime,
                        (byte)AstroDefaultStartHours[3],
                        AstroDefaultMinute,
                        AstroDefaultStartOffset[3],
                        AstroDefaultStartEndTime,
                        (byte)AstroDefaultEndHours[3],
                        AstroDefaultMinute,
                        AstroDefaultEndOffset[3],
                        AstroDefaultCCTLevelType,
                        AstroDefaultKelvinLevel[3],
                        AstroDefaultDLMLevel[3]
                    );
                }
                if (numEvents > 4)
                {
                    table.AddCCTEventRow(
                        DeviceKey,
                        this,
                        5,
                        DefaultDescription,
                        AstroDefaultStartEndTime,
                        (byte)AstroDefaultStartHours[4],
                        AstroDefaultMinute,
                        AstroDefaultStartOffset[4],
                        AstroDefaultStartEndTime,
                        (byte)AstroDefaultEndHours[4],
                        AstroDefaultMinute,
                        AstroDefaultEndOffset[4],
                        AstroDefaultCCTLevelType,
                        AstroDefaultKelvinLevel[4],
                        AstroDefaultDLMLevel[4]
                    );
                }
                if (numEvents > 5)
                {
                    table.AddCCTEventRow(
                        DeviceKey,
                        this,
                        6,
                        DefaultDescription,
                        AstroDefaultStartEndTime,
                        (byte)AstroDefaultStartHours[5],
                        AstroDefaultMinute,
                        AstroDefaultStartOffset[5],
                        AstroDefaultStartEndTime,
                        (byte)AstroDefaultEndHours[5],
                        AstroDefaultMinute,
                        AstroDefaultEndOffset[5],
                        AstroDefaultCCTLevelType,
                        AstroDefaultKelvinLevel[5],
                        AstroDefaultDLMLevel[5]
                    );
                }
            }

            private void AddDefaultCustomEvents(int numEvents)
            {
                var table = ((DLMdb)Table.DataSet).CCTEvent;

                table.AddCCTEventRow(
                    DeviceKey,
                    this,
                    1,
                    DefaultDescription,
                    CustomDefaultStartTimes[0],
                    (byte)CustomDefaultStartTimes[0].Hour,
                    (byte)CustomDefaultStartTimes[0].Minute,
                    CustomDefaultOffset,
                    CustomDefaultEndTimes[0],
                    (byte)CustomDefaultEndTimes[0].Hour,
                    (byte)CustomDefaultEndTimes[0].Minute,
                    CustomDefaultOffset,
                    CustomDefaultCCTLevelType,
                    CustomDefaultKelvinLevel[0],
                    CustomDefaultDLMLevel
                );
                table.AddCCTEventRow(
                    DeviceKey,
                    this,
                    2,
                    DefaultDescription,
                    CustomDefaultStartTimes[1],
                    (byte)CustomDefaultStartTimes[1].Hour,
                    (byte)CustomDefaultStartTimes[1].Minute,
                    CustomDefaultOffset,
                    CustomDefaultEndTimes[1],
                    (byte)CustomDefaultEndTimes[1].Hour,
                    (byte)CustomDefaultEndTimes[1].Minute,
                    CustomDefaultOffset,
                    CustomDefaultCCTLevelType,
                    CustomDefaultKelvinLevel[1],
                    CustomDefaultDLMLevel
                );
                table.AddCCTEventRow(
                    DeviceKey,
                    this,
                    3,
                    DefaultDescription,
                    CustomDefaultStartTimes[2],
                    (byte)CustomDefaultStartTimes[2].Hour,
                    (byte)CustomDefaultStartTimes[2].Minute,
                    CustomDefaultOffset,
                    CustomDefaultEndTimes[2],
                    (byte)CustomDefaultEndTimes[2].Hour,
                    (byte)CustomDefaultEndTimes[2].Minute,
                    CustomDefaultOffset,
                    CustomDefaultCCTLevelType,
                    CustomDefaultKelvinLevel[2],
                    CustomDefaultDLMLevel
                );
                table.AddCCTEventRow(
                    DeviceKey,
                    this,
                    4,
                    DefaultDescription,
                    CustomDefaultStartTimes[3],
                    (byte)CustomDefaultStartTimes[3].Hour,
                    (byte)CustomDefaultStartTimes[3].Minute,
                    CustomDefaultOffset,
                    CustomDefaultEndTimes[3],
                    (byte)CustomDefaultEndTimes[3].Hour,
                    (byte)CustomDefaultEndTimes[3].Minute,
                    CustomDefaultOffset,
                    CustomDefaultCCTLevelType,
                    CustomDefaultKelvinLevel[3],
                    CustomDefaultDLMLevel
                );
                table.AddCCTEventRow(
                    DeviceKey,
                    this,
                    5,
                    DefaultDescription,
                    CustomDefaultStartTimes[4],
                    (byte)CustomDefaultStartTimes[4].Hour,
                    (byte)CustomDefaultStartTimes[4].Minute,
                    CustomDefaultOffset,
                    CustomDefaultEndTimes[4],
                    (byte)CustomDefaultEndTimes[4].Hour,
                    (byte)CustomDefaultEndTimes[4].Minute,
                    CustomDefaultOffset,
                    CustomDefaultCCTLevelType,
                    CustomDefaultKelvinLevel[4],
                    CustomDefaultDLMLevel
                );
                if (numEvents > 5)
                {
                    for (int i = 6; i <= numEvents; i++)
                    {
                        AddCCTEvent();
                    }
                }
            }

            public void AddCCTEvent()
            {
                var newCCTEvent = ((DLMdb)Table.DataSet).CCTEvent.NewCCTEventRow();
                newCCTEvent.DeviceKey = DeviceKey;
                newCCTEvent.CCTScheduleRow = this;
                newCCTEvent.EventNumber = GetCCTEventRows().Length + 1;
                newCCTEvent.Description = "";
                if (EventType == EventTypeEnum.Custom)
                {
                    var prevEvent = ((DLMdb)Table.DataSet).CCTEvent.Where(ev => ev.CCTScheduleRow == this && ev.EventNumber == newCCTEvent.EventNumber - 1).FirstOrDefault();
                    newCCTEvent.StartTime = prevEvent != null ? prevEvent.EndTime : DEFAULT_START_CUSTOM;
                    newCCTEvent.StartHour = (byte)newCCTEvent.StartTime.Hour;
                    newCCTEvent.StartMinute = (byte)newCCTEvent.StartTime.Minute;
                    newCCTEvent.StartOffset = 0;
                    newCCTEvent.EndTime = newCCTEvent.StartTime.Hour < 23 ? newCCTEvent.StartTime.AddHours(1) : new DateTime(1, 1, 1, 23, 55, 0);
                    newCCTEvent.EndHour = (byte)newCCTEvent.EndTime.Hour;
                    newCCTEvent.EndMinute = (byte)newCCTEvent.EndTime.Minute;
                    newCCTEvent.EndOffset = 0;
                    newCCTEvent.CCTLevelType = CCTLevelTypeEnum.Kelvin;
                    newCCTEvent.TargetCCT = 7000;
                    newCCTEvent.TargetDLM = CCTEventDataTable.DEFAULT_DLM;
                }
                else if (EventType == EventTypeEnum.Astro)
                {
                    newCCTEvent.StartTime = DEFAULT_START_ASTRO;
                    newCCTEvent.StartHour = (byte)EventTimeEnum.Sunset;
                    newCCTEvent.StartMinute = 0;
                    newCCTEvent.StartOffset = 0;
                    newCCTEvent.EndTime = DEFAULT_END_ASTRO;
                    newCCTEvent.EndHour = (byte)EventTimeEnum.Plus1hrAfterSunset;
                    newCCTEvent.EndMinute = 0;
                    newCCTEvent.EndOffset = 0;
                    newCCTEvent.CCTLevelType = CCTLevelTypeEnum.Kelvin;
                    newCCTEvent.TargetCCT = CCTEventDataTable.DEFAULT_CCT;
                    newCCTEvent.TargetDLM = CCTEventDataTable.DEFAULT_DLM;
                }
                else return;

                ((DLMdb)Table.DataSet).CCTEvent.AddCCTEventRow(newCCTEvent);
                ((DLMdb)Table.DataSet).AcceptChanges();
            }

            public bool IsRowDefaultCustom(CCTEventRow row, int index)
            {
                return
                    index < 5 && index >= 0 && 
                    row != null && 
                    row.Description == DefaultDescription && 
                    row.StartHour == CustomDefaultStartTimes[index].Hour && row.StartMinute == CustomDefaultStartTimes[index].Minute && row.StartOffset == CustomDefaultOffset &&
                    row.EndHour == CustomDefaultEndTimes[index].Hour && row.EndMinute == CustomDefaultEndTimes[index].Minute && row.EndOffset == CustomDefaultOffset &&
                    row.CCTLevelType == (CCTLevelTypeEnum)CustomDefaultCCTLevelType && row.TargetCCT == CustomDefaultKelvinLevel[index] && row.TargetDLM == CustomDefaultDLMLevel;
            }

            public bool IsRowDefaultAstro(CCTEventRow row, int index)
            {
                return
                    index < 6 && index >= 0 &&
                    row != null &&
                    row.Description == DefaultDescription &&
                    row.StartHour == (byte)AstroDefaultStartHours[index] && row.StartMinute == AstroDefaultMinute && row.StartOffset == AstroDefaultStartOffset[index] &&
                    row.EndHour == (byte)AstroDefaultEndHours[index] && row.EndMinute == AstroDefaultMinute && row.EndOffset == AstroDefaultEndOffset[index] &&
                    row.CCTLevelType == (CCTLevelTypeEnum)AstroDefaultCCTLevelType && row.TargetCCT == AstroDefaultKelvinLevel[index] && row.TargetDLM == AstroDefaultDLMLevel[index];
            }

            public void RemoveAllEvents()
            {
                var eventRows = new List<CCTEventRow>();
                foreach (var row in ((DLMdb)Table.DataSet).CCTEvent.Where(ev => ev.CCTScheduleRow == this))
                {
                    eventRows.Add(row);
                }
                for (int i = 0; i < eventRows.Count; i++) 
                {
                    eventRows[i].SafeDelete();
                }
                
                ((DLMdb)Table.DataSet).AcceptChanges();
            }

            readonly DateTime DEFAULT_START_CUSTOM = new DateTime(1, 1, 1, 8, 0, 0, 0);
            readonly DateTime DEFAULT_END_CUSTOM = new DateTime(1, 1, 1, 17, 0, 0, 0);
            readonly DateTime DEFAULT_START_ASTRO = new DateTime(1, 1, 1, 0, 0, 0, 0);
            readonly DateTime DEFAULT_END_ASTRO = new DateTime(1, 1, 1, 0, 0, 0, 0);

            public string DefaultDescription = "";

            public EventTimeEnum[] AstroDefaultStartHours = new[]
            {
                EventTimeEnum._30minsBeforeSunset,
                EventTimeEnum._30minsBeforeSunset,
                EventTimeEnum.Sunset,
                EventTimeEnum.Plus1hrAfterSunset,
                EventTimeEnum.Plus2hrsAfterSunset,
                EventTimeEnum.Plus2hrsAfterSunset
            };
            public int[] AstroDefaultStartOffset = new[] { -90, 30, 0, 0, -30, 30 };
            public EventTimeEnum[] AstroDefaultEndHours = new[] 
            {
                EventTimeEnum._30minsBeforeSunset,
                EventTimeEnum.Sunset,
                EventTimeEnum.Plus30minsAfterSunset,
                EventTimeEnum.Plus2hrsAfterSunset,
                EventTimeEnum.Plus2hrsAfterSunset,
                EventTimeEnum.Plus2hrsAfterSunset
            };
            public int[] AstroDefaultEndOffset = new[] { 30, 0, 0, -30, 30, 90 };
            public int AstroDefaultCCTLevelType = (int)CCTLevelTypeEnum.Kelvin;
            public uint[] AstroDefaultKelvinLevel = new[] { 3750u, 5500u, 8000u, 5500u, 3750u, 2000u };
            public uint[] AstroDefaultDLMLevel = new[] { 35u, 65u, 100u, 65u, 35u, 10u };

            public DateTime[] CustomDefaultStartTimes = new[] { 
                new DateTime(1, 1, 1, 0, 0, 0), 
                new DateTime(1, 1, 1, 6, 0, 0), 
                new DateTime(1, 1, 1, 9, 0, 0), 
                new DateTime(1, 1, 1, 17, 0, 0), 
                new DateTime(1, 1, 1, 19, 0, 0) };
            public DateTime[] CustomDefaultEndTimes = new[] 
            { 
                new DateTime(1, 1, 1, 6, 0, 0), 
                new DateTime(1, 1, 1, 9, 0, 0), 
                new DateTime(1, 1, 1, 17, 0, 0), 
                new DateTime(1, 1, 1, 19, 0, 0),
                new DateTime(1, 1, 1, 23, 55, 0)
            };
            public uint[] CustomDefaultKelvinLevel = new[] {
                2000u,
                5500u,
                5500u,
                2000u,
                2000u
            };
            public uint CustomDefaultDLMLevel = CCTEventDataTable.DEFAULT_DLM;

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CCTScheduleRow(DataRowBuilder rb) : base(rb)
            {
                tableCCTSchedule = (CCTScheduleDataTable)Table;
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int Key
            {
                get => (int)this[tableCCTSchedule.KeyColumn];
                set => this[tableCCTSchedule.KeyColumn] = value;
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int DeviceKey
            {
                get
                {
                    try
                    {
                        return (int)this[tableCCTSchedule.DeviceKeyColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DeviceKey' in table 'CCTSchedule' is DBNull.", e);
                    }
                }
                set => this[tableCCTSchedule.DeviceKeyColumn] = value;
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int EventTypeInt
            {
                get
                {
                    try
                    {
                        return (int)this[tableCCTSchedule.EventTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EventType' in table 'CCTSchedule' is DBNull.", e);
                    }
                }
                set => this[tableCCTSchedule.EventTypeColumn] = value;
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DeviceRow DeviceRow
            {
                get => (DeviceRow)GetParentRow(Table.ParentRelations["FK_Device_CCTSchedule"]);
                set => SetParentRow(value, Table.ParentRelations["FK_Device_CCTSchedule"]);
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDeviceKeyNull()
            {
                return IsNull(tableCCTSchedule.DeviceKeyColumn);
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDeviceKeyNull()
            {
                this[tableCCTSchedule.DeviceKeyColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEventTypeIntNull()
            {
                return IsNull(tableCCTSchedule.EventTypeColumn);
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEventTypeIntNull()
            {
                this[tableCCTSchedule.EventTypeColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CCTEventRow[] GetCCTEventRows()
            {
                if (Table.ChildRelations["FK_CCTSchedule_CCTEvent"] == null)
                {
                    return new CCTEventRow[0];
                }
                return (CCTEventRow[])GetChildRows(Table.ChildRelations["FK_CCTSchedule_CCTEvent"]);
            }
        }

        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public partial class CCTScheduleDataTable : TypedTableBase<CCTScheduleRow>
        {
            private DataColumn columnKey;
            private DataColumn columnDeviceKey;
            private DataColumn columnEventType;

            public CCTScheduleRow GetCCTSchedule(DeviceRow device)
            {
                if (device == null)
                {
                    return null;
                }
                return ((DLMdb)DataSet).CCTSchedule.Where(c => c.DeviceRow == device).FirstOrDefault();
            }

            public CCTScheduleRow AddCCTSchedule(DLMdb.DeviceRow device)
            {
                if (device == null)
                {
                    return null;
                }

                var schedule = GetCCTSchedule(device);
                if (schedule == null)
                {
                    var dataSet = (DLMdb)device.Table.DataSet;
                    schedule = dataSet.CCTSchedule.NewCCTScheduleRow();
                    dataSet.CCTSchedule.AddCCTScheduleRow(schedule);
                    schedule.EventType = EventTypeEnum.Astro;
                    schedule.DeviceRow = device;
                }
                return schedule;
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CCTScheduleDataTable()
            {
                TableName = "CCTSchedule";
                BeginInit();
                InitClass();
                EndInit();
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CCTScheduleDataTable(DataTable table)
            {
                TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    Namespace = table.Namespace;
                }
                Prefix = table.Prefix;
                MinimumCapacity = table.MinimumCapacity;
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.")]
            protected CCTScheduleDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn KeyColumn => columnKey;

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn DeviceKeyColumn => columnDeviceKey;

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DataColumn EventTypeColumn => columnEventType;

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [Browsable(false)]
            public int Count => Rows.Count;

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CCTScheduleRow this[int index] => (CCTScheduleRow)Rows[index];

            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event CCTScheduleRowChangeEventHandler CCTScheduleRowChanging;

            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event CCTScheduleRowChangeEventHandler CCTScheduleRowChanged;

            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event CCTScheduleRowChangeEventHandler CCTScheduleRowDeleting;

            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event CCTScheduleRowChangeEventHandler CCTScheduleRowDeleted;

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCCTScheduleRow(CCTScheduleRow row)
            {
                Rows.Add(row);
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CCTScheduleRow AddCCTScheduleRow(DeviceRow parentDeviceRowByFK_Device_CCTSchedule, int EventTypeInt)
            {
                var rowCCTScheduleRow = (CCTScheduleRow)NewRow();
                var columnValuesArray = new object[] { null, null, EventTypeInt };
                if (parentDeviceRowByFK_Device_CCTSchedule != null)
                {
                    columnValuesArray[1] = parentDeviceRowByFK_Device_CCTSchedule[0];
                }
                rowCCTScheduleRow.ItemArray = columnValuesArray;
                Rows.Add(rowCCTScheduleRow);
                return rowCCTScheduleRow;
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CCTScheduleRow FindByKey(int Key)
            {
                return (CCTScheduleRow)Rows.Find(new object[] { Key });
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override DataTable Clone()
            {
                var cln = (CCTScheduleDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override DataTable CreateInstance()
            {
                return new CCTScheduleDataTable();
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars()
            {
                columnKey = Columns["Key"];
                columnDeviceKey = Columns["DeviceKey"];
                columnEventType = Columns["EventType"];
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass()
            {
                columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
                Columns.Add(columnKey);
                columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
                Columns.Add(columnDeviceKey);
                columnEventType = new DataColumn("EventType", typeof(int), null, MappingType.Element);
                columnEventType.ExtendedProperties.Add("Generator_ColumnPropNameInRow", "EventTypeInt");
                columnEventType.ExtendedProperties.Add("Generator_UserColumnName", "EventType");
                Columns.Add(columnEventType);
                Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { columnKey }, true));
                columnKey.AutoIncrement = true;
                columnKey.AllowDBNull = false;
                columnKey.Unique = true;
                columnEventType.Caption = "Event Type";
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CCTScheduleRow NewCCTScheduleRow()
            {
                return (CCTScheduleRow)NewRow();
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CCTScheduleRow(builder);
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override Type GetRowType()
            {
                return typeof(CCTScheduleRow);
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                CCTScheduleRowChanged?.Invoke(this, new CCTScheduleRowChangeEvent((CCTScheduleRow)e.Row, e.Action));
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                CCTScheduleRowChanging?.Invoke(this, new CCTScheduleRowChangeEvent((CCTScheduleRow)e.Row, e.Action));
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                CCTScheduleRowDeleted?.Invoke(this, new CCTScheduleRowChangeEvent((CCTScheduleRow)e.Row, e.Action));
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                CCTScheduleRowDeleting?.Invoke(this, new CCTScheduleRowChangeEvent((CCTScheduleRow)e.Row, e.Action));
            }
        }
    }
}
