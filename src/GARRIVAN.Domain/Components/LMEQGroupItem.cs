/*
 * Wraps one LMEQ group-assignment row so that the LMEQ's group entry can be edited and bound to
 * views. Properties read and write the row directly and raise PropertyChanged only when a value
 * really changes. Delete removes the row from its dataset.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Domain.Repository;

namespace GARRIVAN.Domain.Components
{
    public class LMEQGroupItem : ILMEQItem, INotifyPropertyChanged
    {
        public LMEQ Lmeq { get; }
        internal DLMdb.LMEQGroupRow lmeqGroupRow;

        public event PropertyChangedEventHandler PropertyChanged;

        public LMEQGroupItem(DLMdb.LMEQGroupRow lmeqGroupRow, LMEQ lmeq)
        {
            this.lmeqGroupRow = lmeqGroupRow;
            this.Lmeq = lmeq;
        }

        /// <summary>
        /// Scans the project's network groups for the one built on this row's GroupRow; Single
        /// throws if there is no match or more than one.
        /// </summary>
        public Group Group => this.Lmeq.Device.project.NetworkGroups.Single(x => x.groupRow == this.lmeqGroupRow.GroupRow);

        public String Description
        {
            // Reads and writes the shared group row, so a change here alters the group's own
            // description, not a copy held by this LMEQ.
            get => this.lmeqGroupRow.GroupRow.Description;
            set
            {
                if (this.Description == value) { return; }
                this.lmeqGroupRow.GroupRow.Description = value;
                this.NotifyPropertyChanged();
            }
        }
        public int FavoritesPosition
        {
            // Stored on the LMEQ group row itself, so each LMEQ can order the same group
            // differently.
            get => this.lmeqGroupRow.FavoritesPosition;
            set
            {
                if (this.FavoritesPosition == value) { return; }
                this.lmeqGroupRow.FavoritesPosition = value;
                this.NotifyPropertyChanged();
            }
        }

        public int PagePosition
        {
            get => this.lmeqGroupRow.PagePosition;
            set
            {
                if (this.PagePosition == value) { return; }
                this.lmeqGroupRow.PagePosition = value;
                this.NotifyPropertyChanged();
            }
        }


        protected virtual void NotifyPropertyChanged([CallerMemberName] String propertyName = null)
        {
            // CallerMemberName makes each setter pass its own property name without spelling it
            // out.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        internal void Delete()
        {
            DLMdb db = (DLMdb)this.lmeqGroupRow.Table.DataSet;
            db.LMEQGroup.RemoveLMEQGroupRow(this.lmeqGroupRow);
            // AcceptChanges commits every pending edit in the whole dataset, not only this
            // removal.
            db.AcceptChanges();
        }
    }
}
