using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Schema;

namespace GARRIVAN.Domain.Repository;

partial class DLMdb
{
    public partial class HolidayDataTable : TypedTableBase<HolidayRow>
    {
        public HolidayRow AddHoliday(DateTime when, byte duration)
        {
            int cnt = this.Where(f => f.Slot == 255).Count();
            return AddHoliday(when, duration, $"New Holiday {cnt + 1}");
        }

        /// <summary>
        /// Adds a new Holiday row to the HolidayDataTable with the specified parameters.
        /// </summary>
        /// <param name="when">The date of the Holiday.</param>
        /// <param name="duration">The duration of the Holiday.</param>
        /// <param name="Description">The description of the Holiday.</param>
        public HolidayRow AddHoliday(DateTime when, byte duration, string Description)
        {
            HolidayRow old = GetHoliday(when, duration);
            if (old != null)
                return old;

            var row = NewHolidayRow();
            row.BeginEdit();
            row.Date = when;
            row.Dur = duration;
            row.Description = Description;
            row.DeviceKey = -1;
            row.Slot = 255;
            row.Enabled = true;

            AddHolidayRow(row);
            row.AcceptChanges();
            return row;
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public HolidayDataTable()
        {
            TableName = "Holiday";
            BeginInit();
            InitClass();
            EndInit();
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal HolidayDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.")]
        protected HolidayDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            InitVars();
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn DeviceKeyColumn => columnDeviceKey;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn SlotColumn => columnSlot;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn DateColumn => columnDate;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn DurColumn => columnDur;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn DescriptionColumn => columnDescription;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn EnabledColumn => columnEnabled;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataColumn KeyColumn => columnKey;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [Browsable(false)]
        public int Count => Rows.Count;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public HolidayRow this[int index] => (HolidayRow)Rows[index];

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public event HolidayRowChangeEventHandler HolidayRowChanging;

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public event HolidayRowChangeEventHandler HolidayRowChanged;

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public event HolidayRowChangeEventHandler HolidayRowDeleting;

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public event HolidayRowChangeEventHandler HolidayRowDeleted;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public void AddHolidayRow(HolidayRow row)
        {
            Rows.Add(row);
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public HolidayRow AddHolidayRow(DeviceRow parentDeviceRowByDevice_Holiday, byte Slot, DateTime Date, byte Dur, string Description, bool Enabled)
        {
            var newRow = (HolidayRow)NewRow();
            object[] values = new object[] { null, Slot, Date, Dur, Description, Enabled, null };
            if (parentDeviceRowByDevice_Holiday != null)
                values[0] = parentDeviceRowByDevice_Holiday[0];
            newRow.ItemArray = values;
            Rows.Add(newRow);
            return newRow;
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public HolidayRow FindByKey(int Key)
        {
            return (HolidayRow)Rows.Find(new object[] { Key });
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public override DataTable Clone()
        {
            var clone = (HolidayDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override DataTable CreateInstance()
        {
            return new HolidayDataTable();
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnSlot = Columns["Slot"];
            columnDate = Columns["Date"];
            columnDur = Columns["Dur"];
            columnDescription = Columns["Description"];
            columnEnabled = Columns["Enabled"];
            columnKey = Columns["Key"];
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnSlot = new DataColumn("Slot", typeof(byte), null, MappingType.Element);
            Columns.Add(columnSlot);
            columnDate = new DataColumn("Date", typeof(DateTime), null, MappingType.Element);
            Columns.Add(columnDate);
            columnDur = new DataColumn("Dur", typeof(byte), null, MappingType.Element);
            Columns.Add(columnDur);
            columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
            Columns.Add(columnDescription);
            columnEnabled = new DataColumn("Enabled", typeof(bool), null, MappingType.Element);
            Columns.Add(columnEnabled);
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            Constraints.Add(new UniqueConstraint("HolidayKey1", new DataColumn[] { columnKey }, true));
            columnSlot.AllowDBNull = false;
            columnDur.Caption = "Duration";
            columnDescription.MaxLength = 64;
            columnEnabled.AllowDBNull = false;
            columnEnabled.DefaultValue = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public HolidayRow NewHolidayRow()
        {
            return (HolidayRow)NewRow();
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new HolidayRow(builder);
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override Type GetRowType()
        {
            return typeof(HolidayRow);
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void OnRowChanged(DataRowChangeEventArgs e)
        {
            base.OnRowChanged(e);
            HolidayRowChanged?.Invoke(this, new HolidayRowChangeEvent((HolidayRow)e.Row, e.Action));
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void OnRowChanging(DataRowChangeEventArgs e)
        {
            base.OnRowChanging(e);
            HolidayRowChanging?.Invoke(this, new HolidayRowChangeEvent((HolidayRow)e.Row, e.Action));
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void OnRowDeleted(DataRowChangeEventArgs e)
        {
            base.OnRowDeleted(e);
            HolidayRowDeleted?.Invoke(this, new HolidayRowChangeEvent((HolidayRow)e.Row, e.Action));
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void OnRowDeleting(DataRowChangeEventArgs e)
        {
            base.OnRowDeleting(e);
            HolidayRowDeleting?.Invoke(this, new HolidayRowChangeEvent((HolidayRow)e.Row, e.Action));
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public void RemoveHolidayRow(HolidayRow row)
        {
            Rows.Remove(row);
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
        {
            var type = new XmlSchemaComplexType();
            var sequence = new XmlSchemaSequence();
            var ds = new DLMdb();

            sequence.Items.Add(new XmlSchemaAny
            {
                Namespace = "http://www.w3.org/2001/XMLSchema",
                MinOccurs = 0,
                MaxOccurs = decimal.MaxValue,
                ProcessContents = XmlSchemaContentProcessing.Lax
            });
            sequence.Items.Add(new XmlSchemaAny
            {
                Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1",
                MinOccurs = 1,
                ProcessContents = XmlSchemaContentProcessing.Lax
            });
            type.Attributes.Add(new XmlSchemaAttribute { Name = "namespace", FixedValue = ds.Namespace });
            type.Attributes.Add(new XmlSchemaAttribute { Name = "tableTypeName", FixedValue = "HolidayDataTable" });
            type.Particle = sequence;

            XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace))
            {
                using var ownStream = new MemoryStream();
                using var otherStream = new MemoryStream();
                dsSchema.Write(ownStream);
                foreach (XmlSchema schema in xs.Schemas(dsSchema.TargetNamespace))
                {
                    otherStream.SetLength(0);
                    schema.Write(otherStream);
                    if (ownStream.Length == otherStream.Length)
                    {
                        ownStream.Position = 0;
                        otherStream.Position = 0;
                        while (ownStream.Position != ownStream.Length && ownStream.ReadByte() == otherStream.ReadByte())
                        {
                        }
                        if (ownStream.Position == ownStream.Length)
                            return type;
                    }
                }
            }
            xs.Add(dsSchema);
            return type;
        }
    }
}
