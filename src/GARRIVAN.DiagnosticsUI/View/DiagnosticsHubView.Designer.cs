namespace GARRIVAN.DiagnosticsUI.View
{
    partial class DiagnosticsHubView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticsHubView));
            this.flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.flyoutCheckButton = new DevExpress.XtraEditors.CheckButton();
            this.btnSend = new DevExpress.XtraEditors.SimpleButton();
            this.diagnosticsPresenterBindingSource = new System.Windows.Forms.BindingSource();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.resultsBindingSource = new System.Windows.Forms.BindingSource();
            this.commandLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.btnSetup = new DevExpress.XtraEditors.SimpleButton();
            this.messageLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).BeginInit();
            this.flyoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosticsPresenterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandLookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // flyoutPanel1
            // 
            this.flyoutPanel1.Controls.Add(this.layoutControl1);
            this.flyoutPanel1.Location = new System.Drawing.Point(12, 40);
            this.flyoutPanel1.Name = "flyoutPanel1";
            this.flyoutPanel1.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Manual;
            this.flyoutPanel1.Options.Location = new System.Drawing.Point(12, 16);
            this.flyoutPanel1.OwnerControl = this.gridControl1;
            this.flyoutPanel1.ParentForm = this;
            this.flyoutPanel1.Size = new System.Drawing.Size(220, 686);
            this.flyoutPanel1.TabIndex = 0;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Location = new System.Drawing.Point(2, -1);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(217, 686);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(217, 686);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(12, 40);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(936, 686);
            this.gridControl1.TabIndex = 5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // flyoutCheckButton
            // 
            this.flyoutCheckButton.Image = ((System.Drawing.Image)(resources.GetObject("flyoutCheckButton.Image")));
            this.flyoutCheckButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.flyoutCheckButton.Location = new System.Drawing.Point(205, 11);
            this.flyoutCheckButton.Name = "flyoutCheckButton";
            this.flyoutCheckButton.Size = new System.Drawing.Size(27, 23);
            this.flyoutCheckButton.TabIndex = 2;
            this.flyoutCheckButton.Text = "checkButton1";
            this.flyoutCheckButton.CheckedChanged += new System.EventHandler(this.flyoutCheckButton_CheckedChanged);
            // 
            // btnSend
            // 
            this.btnSend.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.diagnosticsPresenterBindingSource, "CanSendCommand", true));
            this.btnSend.Location = new System.Drawing.Point(254, 12);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 6;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // diagnosticsPresenterBindingSource
            // 
            this.diagnosticsPresenterBindingSource.DataSource = typeof(GARRIVAN.DiagnosticsUI.Presenter.DiagnosticsPresenter);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(335, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // commandLookUpEdit
            // 
            this.commandLookUpEdit.Location = new System.Drawing.Point(12, 15);
            this.commandLookUpEdit.Name = "commandLookUpEdit";
            this.commandLookUpEdit.Properties.AllowMouseWheel = false;
            this.commandLookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.commandLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.commandLookUpEdit.Properties.ShowFooter = false;
            this.commandLookUpEdit.Properties.ShowHeader = false;
            this.commandLookUpEdit.Properties.ShowLines = false;
            this.commandLookUpEdit.Size = new System.Drawing.Size(154, 20);
            this.commandLookUpEdit.TabIndex = 8;
            this.commandLookUpEdit.EditValueChanged += new System.EventHandler(this.commandLookUpEdit_EditValueChanged);
            // 
            // btnSetup
            // 
            this.btnSetup.Image = ((System.Drawing.Image)(resources.GetObject("btnSetup.Image")));
            this.btnSetup.Location = new System.Drawing.Point(925, 13);
            this.btnSetup.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(23, 23);
            this.btnSetup.TabIndex = 16;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(416, 18);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(67, 13);
            this.messageLabel.TabIndex = 17;
            this.messageLabel.Text = "messageLabel";
            // 
            // DiagnosticsHubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 738);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.commandLookUpEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.flyoutCheckButton);
            this.Controls.Add(this.flyoutPanel1);
            this.Controls.Add(this.gridControl1);
            this.Name = "DiagnosticsHubView";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiagnosticsHubView_FormClosing);
            this.Load += new System.EventHandler(this.DiagnosticsHubView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).EndInit();
            this.flyoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosticsPresenterBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.Utils.FlyoutPanel flyoutPanel1;
        private DevExpress.XtraEditors.CheckButton flyoutCheckButton;
        public DevExpress.XtraGrid.GridControl gridControl1;
        public DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnSend;
        public System.Windows.Forms.BindingSource resultsBindingSource;
        private DevExpress.XtraEditors.LookUpEdit commandLookUpEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private System.Windows.Forms.BindingSource diagnosticsPresenterBindingSource;
        private DevExpress.XtraEditors.SimpleButton btnSetup;
        private DevExpress.XtraEditors.LabelControl messageLabel;
    }
}
