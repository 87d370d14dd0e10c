namespace GARRIVAN.DiagnosticsUI.View
{
    partial class TargetSetupForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.includedDevicesListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.excludedDevicesListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.btnExclude = new DevExpress.XtraEditors.SimpleButton();
            this.btnInclude = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.routerIPEdit = new DevExpress.XtraEditors.TextEdit();
            this.deviceIPEdit = new DevExpress.XtraEditors.TextEdit();
            this.btnAddDevice = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveDevice = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearDevices = new DevExpress.XtraEditors.SimpleButton();
            this.btnSet = new DevExpress.XtraEditors.SimpleButton();
            this.deviceListGroup = new DevExpress.XtraEditors.GroupControl();
            this.btnPopulate = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveTarget = new DevExpress.XtraEditors.SimpleButton();
            this.inclusionGroup = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.includedDevicesListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.excludedDevicesListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.routerIPEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceIPEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceListGroup)).BeginInit();
            this.deviceListGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inclusionGroup)).BeginInit();
            this.inclusionGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // includedDevicesListBox
            // 
            this.includedDevicesListBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.includedDevicesListBox.Location = new System.Drawing.Point(5, 22);
            this.includedDevicesListBox.Name = "includedDevicesListBox";
            this.includedDevicesListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.includedDevicesListBox.Size = new System.Drawing.Size(299, 377);
            this.includedDevicesListBox.SortOrder = System.Windows.Forms.SortOrder.Descending;
            this.includedDevicesListBox.TabIndex = 16;
            // 
            // excludedDevicesListBox
            // 
            this.excludedDevicesListBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.excludedDevicesListBox.Location = new System.Drawing.Point(389, 22);
            this.excludedDevicesListBox.Name = "excludedDevicesListBox";
            this.excludedDevicesListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.excludedDevicesListBox.Size = new System.Drawing.Size(299, 377);
            this.excludedDevicesListBox.SortOrder = System.Windows.Forms.SortOrder.Descending;
            this.excludedDevicesListBox.TabIndex = 17;
            // 
            // btnExclude
            // 
            this.btnExclude.Location = new System.Drawing.Point(321, 177);
            this.btnExclude.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnExclude.Name = "btnExclude";
            this.btnExclude.Size = new System.Drawing.Size(51, 23);
            this.btnExclude.TabIndex = 18;
            this.btnExclude.Text = ">>";
            this.btnExclude.Click += new System.EventHandler(this.btnExclude_Click);
            // 
            // btnInclude
            // 
            this.btnInclude.Location = new System.Drawing.Point(321, 206);
            this.btnInclude.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnInclude.Name = "btnInclude";
            this.btnInclude.Size = new System.Drawing.Size(51, 23);
            this.btnInclude.TabIndex = 19;
            this.btnInclude.Text = "<<";
            this.btnInclude.Click += new System.EventHandler(this.btnInclude_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 3);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(85, 13);
            this.labelControl3.TabIndex = 20;
            this.labelControl3.Text = "Included Devices:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(390, 3);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(87, 13);
            this.labelControl4.TabIndex = 21;
            this.labelControl4.Text = "Excluded Devices:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(50, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Router IP:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(6, 48);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(49, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Device IP:";
            // 
            // routerIPEdit
            // 
            this.routerIPEdit.Location = new System.Drawing.Point(62, 8);
            this.routerIPEdit.Name = "routerIPEdit";
            this.routerIPEdit.Properties.Mask.EditMask = "([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}";
            this.routerIPEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.routerIPEdit.Properties.NullValuePrompt = "LMBR IPv4";
            this.routerIPEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this.routerIPEdit.Properties.ShowNullValuePromptWhenFocused = true;
            this.routerIPEdit.Size = new System.Drawing.Size(243, 20);
            this.routerIPEdit.TabIndex = 2;
            // 
            // deviceIPEdit
            // 
            this.deviceIPEdit.Location = new System.Drawing.Point(62, 45);
            this.deviceIPEdit.Name = "deviceIPEdit";
            this.deviceIPEdit.Properties.NullValuePrompt = "Device IPv6";
            this.deviceIPEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this.deviceIPEdit.Properties.ShowNullValuePromptWhenFocused = true;
            this.deviceIPEdit.Size = new System.Drawing.Size(243, 20);
            this.deviceIPEdit.TabIndex = 3;
            // 
            // btnAddDevice
            // 
            this.btnAddDevice.Location = new System.Drawing.Point(322, 43);
            this.btnAddDevice.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnAddDevice.Name = "btnAddDevice";
            this.btnAddDevice.Size = new System.Drawing.Size(97, 23);
            this.btnAddDevice.TabIndex = 13;
            this.btnAddDevice.Text = "Add";
            this.btnAddDevice.Click += new System.EventHandler(this.btnAddDevice_Click);
            // 
            // btnRemoveDevice
            // 
            this.btnRemoveDevice.Location = new System.Drawing.Point(425, 43);
            this.btnRemoveDevice.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnRemoveDevice.Name = "btnRemoveDevice";
            this.btnRemoveDevice.Size = new System.Drawing.Size(97, 23);
            this.btnRemoveDevice.TabIndex = 14;
            this.btnRemoveDevice.Text = "Remove";
            this.btnRemoveDevice.Click += new System.EventHandler(this.btnRemoveDevice_Click);
            // 
            // btnClearDevices
            // 
            this.btnClearDevices.Location = new System.Drawing.Point(528, 43);
            this.btnClearDevices.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnClearDevices.Name = "btnClearDevices";
            this.btnClearDevices.Size = new System.Drawing.Size(97, 23);
            this.btnClearDevices.TabIndex = 15;
            this.btnClearDevices.Text = "Clear All";
            this.btnClearDevices.Click += new System.EventHandler(this.btnClearDevices_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(322, 6);
            this.btnSet.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(97, 23);
            this.btnSet.TabIndex = 22;
            this.btnSet.Text = "Add";
            this.btnSet.Click += new System.EventHandler(this.btnAddTarget_Click);
            // 
            // deviceListGroup
            // 
            this.deviceListGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.deviceListGroup.Controls.Add(this.btnRemoveTarget);
            this.deviceListGroup.Controls.Add(this.btnPopulate);
            this.deviceListGroup.Controls.Add(this.btnSet);
            this.deviceListGroup.Controls.Add(this.btnClearDevices);
            this.deviceListGroup.Controls.Add(this.btnRemoveDevice);
            this.deviceListGroup.Controls.Add(this.btnAddDevice);
            this.deviceListGroup.Controls.Add(this.deviceIPEdit);
            this.deviceListGroup.Controls.Add(this.routerIPEdit);
            this.deviceListGroup.Controls.Add(this.labelControl2);
            this.deviceListGroup.Controls.Add(this.labelControl1);
            this.deviceListGroup.Location = new System.Drawing.Point(6, 7);
            this.deviceListGroup.Name = "deviceListGroup";
            this.deviceListGroup.Size = new System.Drawing.Size(697, 87);
            this.deviceListGroup.TabIndex = 23;
            this.deviceListGroup.Text = "groupControl1";
            // 
            // btnPopulate
            // 
            this.btnPopulate.Location = new System.Drawing.Point(425, 6);
            this.btnPopulate.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnPopulate.Name = "btnPopulate";
            this.btnPopulate.Size = new System.Drawing.Size(97, 23);
            this.btnPopulate.TabIndex = 23;
            this.btnPopulate.Text = "Populate Devices";
            this.btnPopulate.Click += new System.EventHandler(this.btnPopulate_Click);
            // 
            // btnRemoveTarget
            // 
            this.btnRemoveTarget.Location = new System.Drawing.Point(528, 6);
            this.btnRemoveTarget.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnRemoveTarget.Name = "btnRemoveTarget";
            this.btnRemoveTarget.Size = new System.Drawing.Size(97, 23);
            this.btnRemoveTarget.TabIndex = 24;
            this.btnRemoveTarget.Text = "Remove";
            this.btnRemoveTarget.Click += new System.EventHandler(this.btnRemoveTarget_Click);
            // 
            // inclusionGroup
            // 
            this.inclusionGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inclusionGroup.Controls.Add(this.labelControl4);
            this.inclusionGroup.Controls.Add(this.labelControl3);
            this.inclusionGroup.Controls.Add(this.btnInclude);
            this.inclusionGroup.Controls.Add(this.btnExclude);
            this.inclusionGroup.Controls.Add(this.excludedDevicesListBox);
            this.inclusionGroup.Controls.Add(this.includedDevicesListBox);
            this.inclusionGroup.Location = new System.Drawing.Point(7, 100);
            this.inclusionGroup.Name = "inclusionGroup";
            this.inclusionGroup.Size = new System.Drawing.Size(696, 407);
            this.inclusionGroup.TabIndex = 24;
            this.inclusionGroup.Text = "groupControl1";
            // 
            // TargetSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 511);
            this.Controls.Add(this.inclusionGroup);
            this.Controls.Add(this.deviceListGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TargetSetupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TargetSetupForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TargetSetupForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.includedDevicesListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.excludedDevicesListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.routerIPEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceIPEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceListGroup)).EndInit();
            this.deviceListGroup.ResumeLayout(false);
            this.deviceListGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inclusionGroup)).EndInit();
            this.inclusionGroup.ResumeLayout(false);
            this.inclusionGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.ListBoxControl includedDevicesListBox;
        private DevExpress.XtraEditors.ListBoxControl excludedDevicesListBox;
        private DevExpress.XtraEditors.SimpleButton btnExclude;
        private DevExpress.XtraEditors.SimpleButton btnInclude;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit routerIPEdit;
        private DevExpress.XtraEditors.TextEdit deviceIPEdit;
        private DevExpress.XtraEditors.SimpleButton btnAddDevice;
        private DevExpress.XtraEditors.SimpleButton btnRemoveDevice;
        private DevExpress.XtraEditors.SimpleButton btnClearDevices;
        private DevExpress.XtraEditors.SimpleButton btnSet;
        private DevExpress.XtraEditors.GroupControl deviceListGroup;
        private DevExpress.XtraEditors.GroupControl inclusionGroup;
        private DevExpress.XtraEditors.SimpleButton btnPopulate;
        private DevExpress.XtraEditors.SimpleButton btnRemoveTarget;
    }
}
