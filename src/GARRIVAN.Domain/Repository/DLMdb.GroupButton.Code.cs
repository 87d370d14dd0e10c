/*
 * Defines the typed row for the GroupButton table, which ties a group, a button and a profile
 * together through integer key columns. Each scalar property reads and writes its column through
 * the table reference cached in the constructor. Each parent-row property follows a named relation
 * to the ButtonRow, ProfileRow or GroupRow this row points at. Deletion is handed to the owning
 * DLMdb data set rather than done on the row.
 */
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;
using GARRIVAN.Security;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Repository;

partial class DLMdb
{
    public class GroupButtonRow : DataRow
    {
        private GroupButtonDataTable tableGroupButton;

        /// <summary>
        /// Casts the row's data set to DLMdb and lets it carry out the delete, so a row whose table
        /// is in no data set throws a NullReferenceException here.
        /// </summary>
        public void SafeDelete() => ((DLMdb)Table.DataSet).SafeDelete(this);

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal GroupButtonRow(DataRowBuilder rb) : base(rb)
        {
            // Caches the typed table so every property below can reach its DataColumn directly
            // instead of looking it up by name.
            tableGroupButton = (GroupButtonDataTable)Table;
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public int GroupKey
        {
            // The unboxing cast throws InvalidCastException if the column holds DBNull; this row
            // offers no null check for any of its keys.
            get { return (int)this[tableGroupButton.GroupKeyColumn]; }
            set { this[tableGroupButton.GroupKeyColumn] = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public int ButtonKey
        {
            get { return (int)this[tableGroupButton.ButtonKeyColumn]; }
            set { this[tableGroupButton.ButtonKeyColumn] = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public int ProfileKey
        {
            get { return (int)this[tableGroupButton.ProfileKeyColumn]; }
            set { this[tableGroupButton.ProfileKeyColumn] = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public int Key
        {
            get { return (int)this[tableGroupButton.KeyColumn]; }
            set { this[tableGroupButton.KeyColumn] = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public ButtonRow ButtonRow
        {
            // The relation is looked up by name on each call, and GetParentRow returns null when
            // no Button row carries the matching key.
            get { return (ButtonRow)GetParentRow(Table.ParentRelations["FK_Button_GroupButton"]); }
            set { SetParentRow(value, Table.ParentRelations["FK_Button_GroupButton"]); }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public ProfileRow ProfileRow
        {
            get { return (ProfileRow)GetParentRow(Table.ParentRelations["FK_Profile_GroupButton"]); }
            set { SetParentRow(value, Table.ParentRelations["FK_Profile_GroupButton"]); }
        }

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public GroupRow GroupRow
        {
            get { return (GroupRow)GetParentRow(Table.ParentRelations["FK_Group_GroupButton"]); }
            set { SetParentRow(value, Table.ParentRelations["FK_Group_GroupButton"]); }
        }
    }
}
