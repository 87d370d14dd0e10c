/*
 * Dialog for editing the target router address and the device lists. Each button handler passes
 * the typed address, or the selected list entries, to the parent hub view, which makes the change,
 * and UpdateForm redraws the form from the presenter's collections. The form subscribes to the
 * parent's SendStart and SendFinish events so that every button is disabled and the wait cursor
 * shown while a send runs. When closing, it unsubscribes and disposes itself. Use the
 * three-argument constructor, because the parameterless one leaves _parent and _presenter null and
 * UpdateForm would then fail.
 */
using DevExpress.XtraEditors;
using GARRIVAN.DiagnosticsUI.Presenter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace GARRIVAN.DiagnosticsUI.View
{
    public partial class TargetSetupForm : XtraForm
    {
        /// <summary>
        /// Hub view that receives every edit and raises the send events; it is set to null when the
        /// form closes.
        /// </summary>
        private DiagnosticsHubView _parent;
        private DiagnosticsPresenter _presenter;

        public TargetSetupForm()
        {
            InitializeComponent();            
        }

        public TargetSetupForm(DiagnosticsHubView parent, DiagnosticsPresenter presenter, bool bShowDeviceListGroup)
            : this()
        {
            _parent = parent;
            _presenter = presenter;

            Initialize(bShowDeviceListGroup);
        }

        private void Initialize(bool bShowDeviceListGroup)
        {
            //
            // hide the device list
            //
            if (!bShowDeviceListGroup)
            {
                // When bShowDeviceListGroup is false, the inclusion group moves up to (6, 7) and
                // the form shrinks by the group's 87-pixel height, so no empty band is left.
                inclusionGroup.Location = deviceListGroup.Location;

                this.Height -= deviceListGroup.Height;

                deviceListGroup.Hide();
                this.Invalidate();
            }

            _parent.SendStart += TargetSetupForm_SendStart;
            _parent.SendFinish += TargetSetupForm_SendFinish;

            // If a send is already running, SendStart fired before this subscription, so the
            // disabled state is applied here instead.
            if (_parent.IsSending)
            {
                this.TargetSetupForm_SendStart();
            }

            UpdateForm();
        }

        public void UpdateForm()
        {           
            this.SuspendLayout();          

            //
            // device list
            //
            routerIPEdit.EditValue = _presenter.AllTargetIPs.Any() ? _presenter.AllTargetIPs[0] : "";
            // The router box shows the first target IP or stays empty; Populate needs at least one
            // target and no send in progress.
            btnPopulate.Enabled = (!_parent.IsSending && _presenter.HasTargetIPs);

            //
            // device collections
            //
            includedDevicesListBox.DataSource = new BindingList<string>();
            // Binding fresh empty lists first means the next assignment replaces a different
            // source, even when the presenter hands back the same list objects as last time.
            excludedDevicesListBox.DataSource = new BindingList<string>();          

            includedDevicesListBox.DataSource = _presenter.DeviceIDsToQuery;
            excludedDevicesListBox.DataSource = _presenter.ExcludedDeviceIDs;

            // Index 0 is selected only when the list has entries, so an empty list is left with no
            // selection.
            if (_presenter.DeviceIDsToQuery.Count > 0)
            {
                includedDevicesListBox.SelectedIndex = 0;
            }

            if (_presenter.ExcludedDeviceIDs.Count > 0)
            {
                excludedDevicesListBox.SelectedIndex = 0;
            }

            this.ResumeLayout();
            this.Invalidate();
        }

        private void btnAddTarget_Click(object sender, EventArgs e)
        {
            // An EditValue that is not a string is passed as null. The box is cleared after the
            // parent handles the add, while Remove leaves the text in place.
            _parent.DiagnosticsHubView_TargetAdded(new TargetChangedArgs(routerIPEdit.EditValue as string));           
            routerIPEdit.Text = "";
        }

        private void btnRemoveTarget_Click(object sender, EventArgs e)
        {
            _parent.DiagnosticsHubView_TargetRemoved(new TargetChangedArgs(routerIPEdit.EditValue as string));
        }

        private void btnPopulate_Click(object sender, EventArgs e)
        {
            _parent.DiagnosticsHubView_PopulateDevices();
        }

        private void btnAddDevice_Click(object sender, EventArgs e)
        {
            _parent.DiagnosticsHubView_DeviceAdded(new QueryChangedArgs(deviceIPEdit.EditValue as string));            
        }      

        private void btnRemoveDevice_Click(object sender, EventArgs e)
        {
            _parent.DiagnosticsHubView_DeviceRemoved(new QueryChangedArgs(deviceIPEdit.EditValue as string));            
        }

        private void btnClearDevices_Click(object sender, EventArgs e)
        {
            _parent.DiagnosticsHubView_DevicesCleared();
        }

        private void btnExclude_Click(object sender, EventArgs e)
        {
            // The selected items are copied first because each exclusion may change the bound
            // list, and with it SelectedItems, while the loop runs.
            List<string> lstTemp = new List<string>();

            foreach (string str in includedDevicesListBox.SelectedItems)
            {
                lstTemp.Add(str);                
            }

            foreach (string str in lstTemp)
            {
                _parent.DiagnosticsHubView_DeviceExcluded(new QueryChangedArgs(str));                
            }
        }

        private void btnInclude_Click(object sender, EventArgs e)
        {
            // Uses the same copy-then-apply order as btnExclude_Click, in the other direction.
            List<string> lstTemp = new List<string>();

            foreach (string str in excludedDevicesListBox.SelectedItems)
            {
                lstTemp.Add(str);
            }

            foreach (string str in lstTemp)
            {
                _parent.DiagnosticsHubView_DeviceIncluded(new QueryChangedArgs(str));
            }
        }

        private void TargetSetupForm_SendStart()
        {
            foreach (var row in this.Controls)
            {
                // Every top-level control must be a GroupControl, or this cast throws; the
                // designer adds only deviceListGroup and inclusionGroup.
                GroupControl rowGroup = (GroupControl)row;     
                
                foreach (Control col in rowGroup.Controls)
                {
                    // Only buttons are disabled, so the edit boxes and list boxes stay usable
                    // during a send.
                    if(col is SimpleButton)
                    {
                        this.EnableControl(col, false);
                    }                    
                }
            }

            this.UseWaitCursor = true;
        }

        /// <summary>
        /// Reverses TargetSetupForm_SendStart for each button in both groups and clears the wait
        /// cursor.
        /// </summary>
        private void TargetSetupForm_SendFinish()
        {
            foreach (var row in this.Controls)
            {
                GroupControl rowGroup = (GroupControl)row;

                foreach (Control col in rowGroup.Controls)
                {
                    if (col is SimpleButton)
                    {
                        this.EnableControl(col, true);
                    }
                }
            }

            this.UseWaitCursor = false;
        }

        private void TargetSetupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _parent.DiagnosticsHubView_SetupFormClosed();

            // Unsubscribing keeps the parent's later send events from reaching this form once it
            // is disposed.
            _parent.SendStart -= TargetSetupForm_SendStart;
            _parent.SendFinish -= TargetSetupForm_SendFinish;

            _parent = null;
            Dispose();
        }

        private void EnableControl(Control c, bool bEnable)
        {
            c.Enabled = bEnable;
        }
    }
}
