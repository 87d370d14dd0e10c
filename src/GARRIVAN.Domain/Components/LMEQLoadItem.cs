/*
 * Wraps one LMEQ load-assignment row so that the LMEQ's load entry can be edited and bound to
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
    public class LMEQLoadItem : ILMEQItem, INotifyPropertyChanged
    {
        public LMEQ Lmeq { get; }
        internal DLMdb.LMEQLoadsRow lmeqLoadRow;

        public event PropertyChangedEventHandler PropertyChanged;

        public LMEQLoadItem(DLMdb.LMEQLoadsRow lmeqLoadRow, LMEQ lmeq)
        {
            this.lmeqLoadRow = lmeqLoadRow;
            this.Lmeq = lmeq;
        }



        /// <summary>
        /// Scans every wired load in the device's room for the one built on this row's LoadsRow;
        /// Single throws if there is no match or more than one.
        /// </summary>
        public WiredLoad Load => this.Lmeq.Device.Room.GetAllWiredLoads().Single(x => x.loadRow == this.lmeqLoadRow.LoadsRow);

        public String Description
        {
            // Reads and writes the shared load row, so a change here alters the load's own
            // description, not a copy held by this LMEQ.
            get => this.lmeqLoadRow.LoadsRow.Description;
            set
            {
                if (this.Description == value) { return; }
                this.lmeqLoadRow.LoadsRow.Description = value;
                this.NotifyPropertyChanged();
            }
        }
        public int FavoritesPosition
        {
            // Stored on the LMEQ load row itself, so each LMEQ can order the same load
            // differently.
            get => this.lmeqLoadRow.FavoritesPosition;
            set
            {
                if (this.FavoritesPosition == value) { return; }
                this.lmeqLoadRow.FavoritesPosition = value;
                this.NotifyPropertyChanged();
            }
        }

        public int PagePosition
        {
            get => this.lmeqLoadRow.PagePosition;
            set
            {
                if (this.PagePosition == value) { return; }
                this.lmeqLoadRow.PagePosition = value;
                this.NotifyPropertyChanged();
            }
        }


        protected virtual void NotifyPropertyChanged([CallerMemberName] String propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        internal void Delete()
        {
            DLMdb db = (DLMdb)this.lmeqLoadRow.Table.DataSet;
            db.LMEQLoads.RemoveLMEQLoadsRow(this.lmeqLoadRow);
            // AcceptChanges commits every pending edit in the whole dataset, not only this
            // removal.
            db.AcceptChanges();
        }

    }
}
