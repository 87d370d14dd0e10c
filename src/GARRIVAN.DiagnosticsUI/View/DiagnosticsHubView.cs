using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GARRIVAN.Diagnostics.Command;
using GARRIVAN.DiagnosticsUI.Presenter;
using DevExpress.XtraEditors.Controls;
using GARRIVAN.Diagnostics.Result;
using GARRIVAN.Security;
using DevExpress.XtraLayout;
using System.IO;
using System.Runtime.CompilerServices;
using GARRIVAN.LMBRAPI.Query;
using System.Net;
using System.Net.Sockets;

namespace GARRIVAN.DiagnosticsUI.View
{
    /// <summary>
    /// The main View class of the program
    /// 
    /// Inherits from XtraForm
    /// 
    /// DiagnosticsHubView interacts with the UI elements and raises events based
    /// on the user's input.
    /// 
    /// Communicates with DiagnosticsPresenter
    /// </summary>
    public partial class DiagnosticsHubView : XtraForm, IDiagnosticsView
    {
        //Container for the diagnostics builder
        private DiagnosticBuilderBase _builderView;

        //DiagnosticsPresenter instance
        private DiagnosticsPresenter _presenter;

        //TargetSetupForm instance
        private TargetSetupForm _setupForm;

        //Container for the devices
        private List<string> _targets = new List<string>();

        //Container for the result list
        private List<IResult> _results = new List<IResult>();

        //Boolean for toggling visibility of the Device List group
        private bool _bShowDeviceListGroup = true;

        //Boolean for controlling router command list
        private bool _bShowRouterCommands = true;

        //Keep a total of commands to send
        private int _nTotal;

        //Keep the amount of successes
        private int _nSuccess;

        //Keep the amount of errors
        private int _nError;

        //Message for Success text. Should also check _nSuccess for possibility of '0' successes.
        private string _msgSuccess = string.Empty;

        //Message for Error text. Should also check _nError for possibility of '0' errors.
        private string _msgError = string.Empty;

        //Flag for checking if we are currently sending communications to LMBR
        private bool _bSending;

        //Flag for checking if the form controls have been initialized.
        private bool _bInitialized;

        /// <summary>
        /// Constructor. Loads View.
        /// </summary>
        public DiagnosticsHubView()
        {
            InitializeComponent();
            SetTitleText();
            SetupCommandLookUp();
            gridControl1.DataSource = resultsBindingSource;
            messageLabel.Text = string.Empty;

            SetupFormOpened += DiagnosticsHubView_SetupFormOpened;
            SetupFormClosed += DiagnosticsHubView_SetupFormClosed;
            SendStart += DiagnosticsHubView_SendStart;
            SendFinish += DiagnosticsHubView_SendFinish;
            // This is set last on purpose. Setting EditValue in SetupCommandLookUp fires
            // EditValueChanged during construction, and that must not raise CommandChanged yet.
            _bInitialized = true;
        }

        /// <summary>
        /// Denotes ongoing send operation
        /// </summary>
        public bool IsSending { get { return _bSending; } }

        /// <summary>
        /// Raises Send event
        /// </summary>
        public event Func<Task> Send;
        protected virtual Task OnSend()
        {
            // This returns null when nothing is subscribed.
            return Send?.Invoke();
        }

        /// <summary>
        /// Raises Save event
        /// </summary>
        public event Action<SaveArgs> Save;
        protected virtual void OnSave(SaveArgs e)
        {
            Save?.Invoke(e);
        }

        /// <summary>
        /// Raises CommandChanged event
        /// </summary>
        public event Action<CommandEnum> CommandChanged;
        protected virtual void OnCommandChanged(CommandEnum newCommand)
        {
            CommandChanged?.Invoke(newCommand);
        }

        /// <summary>
        /// Raises TargetAdded event
        /// </summary>
        public event Action<TargetChangedArgs> TargetAdded;
        protected virtual void OnTargetAdded(TargetChangedArgs e)
        {
            TargetAdded?.Invoke(e);
        }

        /// <summary>
        /// Raises TargetRemoved event
        /// </summary>
        public event Action<TargetChangedArgs> TargetRemoved;
        protected virtual void OnTargetRemoved(TargetChangedArgs e)
        {
            TargetRemoved?.Invoke(e);
        }

        /// <summary>
        /// Raises DeviceIncluded event
        /// </summary>
        public event Action<QueryChangedArgs> DeviceIncluded;
        protected virtual void OnDeviceIncluded(QueryChangedArgs e)
        {
            DeviceIncluded?.Invoke(e);
        }

        /// <summary>
        /// Raises DeviceExcluded event
        /// </summary>
        public event Action<QueryChangedArgs> DeviceExcluded;
        protected virtual void OnDeviceExcluded(QueryChangedArgs e)
        {
            DeviceExcluded?.Invoke(e);
        }

        /// <summary>
        /// Rasies DeviceAdded event
        /// </summary>
        public event Action<QueryChangedArgs> DeviceAdded;
        protected virtual void OnDeviceAdded(QueryChangedArgs e)
        {
            DeviceAdded?.Invoke(e);
        }

        /// <summary>
        /// Raises DeviceRemoved event
        /// </summary>
        public event Action<QueryChangedArgs> DeviceRemoved;
        protected virtual void OnDeviceRemoved(QueryChangedArgs e)
        {
            DeviceRemoved?.Invoke(e);
        }

        /// <summary>
        /// Raises DevicesCleared event
        /// </summary>
        public event Action DevicesCleared;
        protected virtual void OnDevicesCleared()
        {
            DevicesCleared?.Invoke();
        }

        /// <summary>
        /// Raises ResultsCleared event
        /// </summary>
        public event Action ResultsCleared;
        protected virtual void OnResultsCleared()
        {
            ResultsCleared?.Invoke();
        }

        /// <summary>
        /// Raises PopulateDevices event
        /// </summary>
        public event Func<Task> PopulateDevices;
        protected virtual Task OnPopulateDevices()
        {
            // This returns null when nothing is subscribed.
            return PopulateDevices?.Invoke();
        }

        /// <summary>
        /// Sets Presenter as DataSource for diagnosticsPresenterBindingSource
        /// </summary>
        public virtual void SetPresenter(DiagnosticsPresenter presenter)
        {
            _presenter = presenter;
            diagnosticsPresenterBindingSource.DataSource = _presenter;
        }

        /// <summary>
        /// Clears result container of all entries and columns of all values
        /// </summary>
        public void ClearResults()
        {
            _results.Clear();
            // The data source is detached and the columns are cleared, so the next result type
            // builds its own columns.
            resultsBindingSource.DataSource = null;
            gridView1.Columns.Clear();
            RefreshBindings(resultsBindingSource);
        }

        public void SetCommandEnum(CommandEnum command)
        {
        }

        /// <summary>
        /// Shows the builder view for the passed IDiagnosticCommand
        /// </summary>
        public void SetCommandObject(IDiagnosticCommand command)
        {
            // The builder is replaced and the flyout is opened, so the builder for the new command
            // is visible.
            InsertSelectedCommandBuilder(command);
            flyoutCheckButton.Checked = true;
            RefreshBindings(diagnosticsPresenterBindingSource);
        }

        /// <summary>
        /// Adds IResults to results container.
        /// 
        /// Formats and Displays results in results grid.
        /// </summary>
        public void AddResults(List<IResult> additionalResults, string deviceID = "")
        {
            _results.AddRange(additionalResults);
            // Each element is handed over as its runtime type, so the grid builds its columns from
            // the properties of the concrete result class rather than from the IResult interface.
            resultsBindingSource.DataSource = _results.Select(r => Convert.ChangeType(r, r.GetType())).ToList();
            RefreshBindings(resultsBindingSource);
        }

        /// <summary>
        /// Adds IP to targets container
        /// </summary>
        public void AddTargetIP(string ip)
        {
            // Duplicate IPs are ignored, so the title count reflects distinct targets.
            if (!_targets.Contains(ip))
            {
                _targets.Add(ip);
            }

            SetTitleText();
            RefreshBindings(diagnosticsPresenterBindingSource);
        }

        /// <summary>
        /// Removes IP from targets container
        /// </summary>
        public void RemoveTargetIP(string ip)
        {
            // Removing an IP that is not present changes nothing but still refreshes the title and
            // bindings.
            if (_targets.Contains(ip))
            {
                _targets.Remove(ip);
            }
            SetTitleText();
            RefreshBindings(diagnosticsPresenterBindingSource);
        }

        /// <summary>
        /// Refreshes the presenter bindings after a DeviceID was included in the Query
        /// </summary>
        public void IncludeDeviceIDInQuery(string deviceID)
        {
            RefreshBindings(diagnosticsPresenterBindingSource);
        }
        
        /// <summary>
        /// Refreshes the presenter bindings after a DeviceID was excluded from the Query
        /// </summary>
        public void ExcludeDeviceIDFromQuery(string deviceID)
        {
            RefreshBindings(diagnosticsPresenterBindingSource);
        }

        /// <summary>
        /// Refreshes the presenter bindings after a DeviceID was added
        /// </summary>
        public void AddDeviceID(string targetIP, string deviceID)
        {
            RefreshBindings(diagnosticsPresenterBindingSource);
        }

        /// <summary>
        /// Refreshes the presenter bindings after a DeviceID was removed
        /// </summary>
        public void RemoveDeviceID(string targetIP, string deviceID)
        {
            RefreshBindings(diagnosticsPresenterBindingSource);
        }

        /// <summary>
        /// Refreshes the presenter bindings after the DeviceIDs were cleared
        /// </summary>
        public void ClearDeviceIDs()
        {
            RefreshBindings(diagnosticsPresenterBindingSource);
        }

        /// <summary>
        /// Sets the total number of commands to send
        /// </summary>
        public void SetTotalCommands(int nTotal)
        {
            _nTotal = nTotal;
        }

        /// <summary>
        /// Updates the success text and increments the success counter
        /// </summary>
        public void UpdateSuccess()
        {
            // The pre-increment makes the first success read "Success: 1 of N". It depends on
            // SetTotalCommands being called first to set N.
            MessageSuccess = $"Success: {++_nSuccess} of {_nTotal}";
            SetTitleText(StatusMessageText);
        }

        /// <summary>
        /// Updates the error text and increments the error counter
        /// </summary>
        public void UpdateError()
        {
            // The error count follows the same rule: it is incremented before display, against the
            // same _nTotal.
            MessageError = $"Error: {++_nError} of {_nTotal}";
            SetTitleText(StatusMessageText);
        }


        public List<IResult> GetSaveData()
        {
            List<IResult> temp = new List<IResult>();
            // Only visible rows are collected, in the grid's current sort and filter order.
            for (int i = 0; i < gridView1.RowCount; i++)
            {
                var handle = gridView1.GetVisibleRowHandle(i);
                // Group rows have negative handles and are skipped, so only data rows are
                // returned.
                if (handle >= 0)
                {
                    // A row that is not an IResult is added as null.
                    temp.Add(gridView1.GetRow(handle) as IResult);
                }
            }
            return temp;
        }

        public event Action SendStart;
        protected virtual void OnSendStart()
        {
            SendStart?.Invoke();
        }

        public event Action SendFinish;
        protected virtual void OnSendFinish()
        {
            SendFinish?.Invoke();
        }

        public event Action SetupFormOpened;
        protected virtual void OnSetupFormOpened()
        {
            SetupFormOpened?.Invoke();
        }

        public event Action SetupFormClosed;
        protected virtual void OnSetupFormClosed()
        {
            SetupFormClosed?.Invoke();
        }

        /// <summary>
        /// Event handler for the load event
        /// 
        /// Sets up the command list columns and shows the builder panel.
        /// </summary>
        protected void DiagnosticsHubView_Load(object sender, EventArgs e)
        {
            if (_bInitialized)
            {
                commandLookUpEdit.Properties.PopulateColumns();
                // PopulateColumns creates the Tuple columns in order, Item1 then Item2, so index 1
                // removes Item2 and leaves only the description visible.
                commandLookUpEdit.Properties.Columns.RemoveAt(1); //"Item2" holds the Command Enum value
                // This raises CommandChanged for the initial selection. It was suppressed in the
                // constructor because no presenter was set and _bInitialized was still false then.
                commandLookUpEdit_EditValueChanged(null, null);
                flyoutCheckButton.Checked = true;
                RefreshBindings(diagnosticsPresenterBindingSource);
            }
        }

        //Control events
        /// <summary>
        /// Sets visibility of the flyout panel [flyoutPanel1]
        /// </summary>
        private void flyoutCheckButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (flyoutCheckButton.Checked)
            {
                flyoutPanel1.ShowPopup();
            }
            else
            {
                flyoutPanel1.HidePopup();
            }
        }

        private void commandLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_presenter != null && _bInitialized)
            {
                // EditValue holds the Item2 value, which is the CommandEnum, because ValueMember
                // is Item2.
                OnCommandChanged((CommandEnum)commandLookUpEdit.EditValue);
            }
        }

        private async void btnSend_Click(object sender, EventArgs e)
        {
            // The wait cursor stays until SendFinish has run, after the awaited send.
            using (new WaitCursor(this))
            {
                // Results are cleared before SendStart disables the controls and before the send
                // begins, so the grid holds only this run's rows.
                OnResultsCleared();
                OnSendStart();
                await OnSend();
                OnSendFinish();
            }
        }

        /// <summary>
        /// Saves the current Presenter results to the selected directory and file.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            using (new WaitCursor(this))
            {
                SetMessageText("Saving...");
                using (var saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Title = "Save Results";
                    saveFileDialog.Filter = $"Text File (*.txt)|*.txt|CSV File (*.csv)|*.csv|PDF File (*.pdf)|*.pdf";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        //extract filetype info from filepath
                        var filepath = saveFileDialog.FileName.Substring(0, saveFileDialog.FileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                        var filename = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
                        // With no dot in the name, Split returns one piece, so filetype equals
                        // filename.
                        var filetype = saveFileDialog.FileName.Substring(saveFileDialog.FileName.LastIndexOf(Path.DirectorySeparatorChar) + 1).Split('.').Last();
                        OnSave(new SaveArgs(filepath, filename, filetype));
                    }
                }
                SetMessageText("Save Complete.");
            }
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            OnSetupFormOpened();
        }

        #region Control states
        private void DiagnosticsHubView_SendStart()
        {
            _bSending = true;
            EnableControls(false);
            flyoutCheckButton.Checked = false;
            flyoutPanel1.HidePopup();
            SetMessageText("Sending...");
        }

        private void DiagnosticsHubView_SendFinish()
        {
            RefreshBindings(resultsBindingSource);
            // The status text is read before the counters and messages are reset below. Moving the
            // resets earlier would leave only "Send Complete.".
            SetMessageText(("Send Complete. " + StatusMessageText).Trim());
            // The counters start at zero for the next send or populate run.
            ResetCounters();
            ResetStatusMessages();
            ResetTitleMessage();
            EnableControls(true);
            // This is cleared last, so IsSending stays true until the controls are enabled again.
            _bSending = false;
        }

        private void DiagnosticsHubView_SetupFormOpened()
        {
            if (_setupForm == null)
            {
                // The setup form is created once and reused until SetupFormClosed clears the
                // reference.
                _setupForm = new TargetSetupForm(this, _presenter, _bShowDeviceListGroup);
                _setupForm.Owner = this;
                // The setup form opens against the right edge of this form.
                _setupForm.Location = new System.Drawing.Point(Location.X + Width, Location.Y);
            }
            // Setup stays disabled while the form is open, which prevents a second instance.
            btnSetup.Enabled = false;
            _setupForm.Show();
        }

        public void DiagnosticsHubView_SetupFormClosed()
        {
            // Dropping the reference makes the next open build a new form. It also stops
            // RefreshBindings from calling UpdateForm on it.
            _setupForm = null;
            btnSetup.Enabled = true;
        }
        #endregion Control states

        #region Target
        public void DiagnosticsHubView_TargetAdded(TargetChangedArgs e)
        {
            // Gateway targets must be IPv4. On rejection, the presenter bindings are refreshed so
            // the bound editors fall back to the presenter's values.
            if (!IsValidIPAddress(e.IPAddress, AddressFamily.InterNetwork))
            {
                RefreshBindings(diagnosticsPresenterBindingSource);
                return;
            }
            OnTargetAdded(e);
        }

        public void DiagnosticsHubView_TargetRemoved(TargetChangedArgs e)
        {
            if (!IsValidIPAddress(e.IPAddress, AddressFamily.InterNetwork))
            {
                RefreshBindings(diagnosticsPresenterBindingSource);
                return;
            }
            OnTargetRemoved(e);
        }
        #endregion Target

        #region Query
        public void DiagnosticsHubView_DeviceIncluded(QueryChangedArgs e)
        {
            // Device IDs must parse as IPv6 addresses. The same check applies to include, exclude,
            // add and remove.
            if (!IsValidIPAddress(e.DeviceID, AddressFamily.InterNetworkV6))
            {
                RefreshBindings(diagnosticsPresenterBindingSource);
                return;
            }
            OnDeviceIncluded(e);
        }

        public void DiagnosticsHubView_DeviceExcluded(QueryChangedArgs e)
        {
            if (!IsValidIPAddress(e.DeviceID, AddressFamily.InterNetworkV6))
            {
                RefreshBindings(diagnosticsPresenterBindingSource);
                return;
            }
            OnDeviceExcluded(e);
        }

        public void DiagnosticsHubView_DeviceAdded(QueryChangedArgs e)
        {
            if (!IsValidIPAddress(e.DeviceID, AddressFamily.InterNetworkV6))
            {
                RefreshBindings(diagnosticsPresenterBindingSource);
                return;
            }
            OnDeviceAdded(e);
        }

        public void DiagnosticsHubView_DeviceRemoved(QueryChangedArgs e)
        {
            if (!IsValidIPAddress(e.DeviceID, AddressFamily.InterNetworkV6))
            {
                RefreshBindings(diagnosticsPresenterBindingSource);
                return;
            }
            OnDeviceRemoved(e);
        }

        public void DiagnosticsHubView_DevicesCleared()
        {
            OnDevicesCleared();
        }
        #endregion Query

        public async void DiagnosticsHubView_PopulateDevices()
        {
            // The label is hidden during device population so that the Sending and Send Complete
            // texts set by the start and finish handlers are not shown. It is emptied before being
            // shown again.
            messageLabel.Hide();
            OnSendStart();
            await OnPopulateDevices();
            OnSendFinish();
            messageLabel.Text = string.Empty;
            messageLabel.Show();
        }


        private void DiagnosticsHubView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.HasChildren)
            {
                // Owned forms are closed from last to first.
                for (int i = this.OwnedForms.Count() - 1; i >= 0; i--)
                {
                    this.OwnedForms[i].Close();
                }
            }

            //Dereference Events
            Send = null;
            Save = null;


            CommandChanged = null;

            TargetAdded = null;
            TargetRemoved = null;

            DeviceIncluded = null;
            DeviceExcluded = null;
            DeviceAdded = null;
            DeviceRemoved = null;
            DevicesCleared = null;
            ResultsCleared = null;
            PopulateDevices = null;
            SendStart = null;
            SendFinish = null;
            SetupFormOpened = null;
            SetupFormClosed = null;

            this.Dispose();
        }



        private void SetupCommandLookUp()
        {
            var enums = Enum.GetValues(typeof(CommandEnum));
            List<Tuple<string, CommandEnum>> dataset = new List<Tuple<string, CommandEnum>>();
            foreach (var e in enums)
            {
                // Unboxing to byte works only when CommandEnum's underlying type is byte.
                CommandEnum ce = (CommandEnum)(byte)e;
                // When router commands are hidden, only commands that report IsDeviceCommand are
                // listed.
                if (_bShowRouterCommands || ce.IsDeviceCommand())
                {
                    dataset.Add(new Tuple<string, CommandEnum>(ce.GetDescription(), ce));
                }
            }

            commandLookUpEdit.Properties.DataSource = dataset; //set our data source
            commandLookUpEdit.Properties.DisplayMember = "Item1";
            commandLookUpEdit.Properties.ValueMember = "Item2";
            // At least one command must pass the filter above, or First throws on the empty list.
            commandLookUpEdit.EditValue = dataset.First().Item2;
        }

        /// <summary>
        /// Checks the _msgSuccess. Returns empty string if null
        /// </summary>
        private string MessageSuccess
        {
            get
            {
                if (!string.IsNullOrEmpty(_msgSuccess))
                    return _msgSuccess;
                return string.Empty;
            }
            set
            {
                _msgSuccess = value;
            }
        }

        /// <summary>
        /// Checks the _msgError. Returns empty string if null
        /// </summary>
        private string MessageError
        {
            get
            {
                if (!string.IsNullOrEmpty(_msgError))
                    return _msgError;
                return string.Empty;
            }
            set
            {
                _msgError = value;
            }
        }

        /// <summary>
        /// Creates the builder view for the command and inserts it into the layout
        /// </summary>
        private void InsertSelectedCommandBuilder(IDiagnosticCommand command)
        {
            SetBuilderView(CreateBuilderView(command));
            InsertBuilderView(Builder);
        }


        /// <summary>
        /// Sets the _BuilderView so that it can be added to the panelBuilder
        /// </summary>
        private void SetBuilderView(DiagnosticBuilderBase builderView)
        {
            _builderView = builderView;
        }

        /// <summary>
        /// Creates a CommandBuilder View based on the type of "command"
        /// </summary>
        private DiagnosticBuilderBase CreateBuilderView(IDiagnosticCommand command)
        {
            DiagnosticBuilderBase builderView;

            var t_command = command.GetType();
            if (t_command.Equals(typeof(HistoryDataCommand)))
            {
                builderView = new HistoryDataBuilder(this, command);
            }
            else if (t_command.Equals(typeof(Diagnostics.Command.PingCommand)))
            {
                builderView = new PingBuilder(this, command);
            }
            else if (t_command.Equals(typeof(ConnectionStrengthCommand)))
            {
                builderView = new ConnectionStrengthBuilder(this, command);
            }
            else if (t_command.Equals(typeof(AllDevicesCommand)))
            {
                builderView = new AllDevicesBuilder(this, command);
            }
            else if (t_command.Equals(typeof(HopsCommand)))
            {
                builderView = new HopsBuilder(this, command);
            }
            else if (t_command.Equals(typeof(TableListCommand)))
            {
                builderView = new TableListBuilder(this, command);
            }
            else if (t_command.Equals(typeof(DeviceDictionaryCommand)))
            {
                builderView = new DeviceDictionaryBuilder(this, command);
            }
            else if (t_command.Equals(typeof(SaveCommand)))
            {
                builderView = new SaveBuilder(this, command);
            }
            else if (t_command.Equals(typeof(PtPTableCommand)))
            {
                builderView = new PtPTableBuilder(this, command);
            }
            else
            {
                // Every command type offered in the lookup needs a branch here. Any other type
                // throws.
                throw new CommandNotImplementedException();
            }
            return builderView;
        }

        /// <summary>
        /// CommandNotImplementedException referes to class Exception.
        /// </summary>
        private class CommandNotImplementedException : Exception
        {
            public CommandNotImplementedException() { }
        }

        /// <summary>
        /// Inserts DiagnosticBuilderBase to populate grid with appropriate information
        /// requested by user.
        /// </summary>
        private void InsertBuilderView(DiagnosticBuilderBase builderView)
        {
            if (layoutControlGroup1.Items.Any())
            {
                // Items are removed from last to first so the indexes stay valid. Each previous
                // builder control is disposed before the new one is added.
                for (int i = layoutControlGroup1.Items.Count - 1; i >= 0; i--)
                {
                    var temp = (LayoutControlItem)layoutControlGroup1.Items[i];
                    layoutControlGroup1.Items.RemoveAt(i);
                    temp.Control.Dispose();
                    temp.Control = null;
                    temp.Dispose();
                }
            }

            LayoutControlItem item = layoutControlGroup1.AddItem();

            item.Control = builderView;
            item.TextVisible = false;
            // With this, the single builder fills the whole flyout group.
            item.FillControlToClientArea = true; //expand this control to all space available
        }

        /// <summary>
        /// Returns the _builderView
        /// </summary>
        private DiagnosticBuilderBase Builder
        {
            get { return _builderView; }
        }

        /// <summary>
        /// Quick function to set the messageLabel text
        /// </summary>
        private void SetMessageText(string message)
        {
            messageLabel.Text = message;
            // Invalidate asks for a repaint so the new text appears while the UI thread is still
            // busy.
            messageLabel.Invalidate();
        }

        /// <summary>
        /// Sets the title of the Form, including the number of targets.
        /// </summary>
        private void SetTitleText(string message = "")
        {
            var separator = string.IsNullOrWhiteSpace(message) ? string.Empty : " - " + message;
            // Example: one target gives "Diagnostics - [1 LMBR]". Three targets with a message
            // give "Diagnostics - [3 LMBRs] - Success: 2 of 5".
            Text = $"Diagnostics - [{_targets.Count} LMBR{(_targets.Count != 1 ? "s" : "")}]{separator}";
        }

        /// <summary>
        /// Formats the StatusMessage with the success and error counts
        /// </summary>
        /// <returns>
        /// String comprised in following way: 
        /// Success: {_nSuccess} of {_nTotal}
        /// Error: {_nError} of {_nTotal}
        /// </returns>
        private string StatusMessageText
        {
            get
            {
                // Trim removes the two-space gap when only one of the two messages is set. When
                // both are empty, the result is an empty string.
                return (MessageSuccess + "  " + MessageError).Trim();
            }
        }

        /// <summary>
        /// Sets all counters to zero
        /// </summary>
        private void ResetCounters()
        {
            _nSuccess = 0;
            _nError = 0;
        }

        private void ResetStatusMessages()
        {
            MessageSuccess = string.Empty;
            MessageError = string.Empty;
        }

        private void ResetTitleMessage()
        {
            SetTitleText();
        }

        private bool IsValidIPAddress(string address, AddressFamily type)
        {
            IPAddress ipAddress = null; //prepare to be populated by false or true TryParse method below
            // Short-circuiting means AddressFamily is read only after TryParse has succeeded.
            // Empty or whitespace input is rejected before parsing.
            if (string.IsNullOrWhiteSpace(address) || !IPAddress.TryParse(address, out ipAddress) || ipAddress.AddressFamily != type)
            {
                // Every rejection shows a modal message box before the caller returns false.
                MessageBox.Show($"\"{address}\" is not a valid address", "Address Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refresh the values in the grid/gridview
        /// </summary>
        private void RefreshBindings(BindingSource bind)
        {
            bind.ResetBindings(false);
            // Only presenter refreshes are passed on to the setup form. Result refreshes do not
            // touch it.
            if (bind == diagnosticsPresenterBindingSource && _setupForm != null)
            {
                _setupForm.UpdateForm(); //Keep SetupForm in sync
            }
        }

        /// <summary>
        /// Toggles the enabled state of this instance's buttons and lookups
        /// based on the bool parameter bEnable.
        /// </summary>
        private void EnableControls(bool bEnable)
        {
            foreach (Control c in Controls)
            {
                // Only direct children of the form are toggled, and btnSetup is left out so that
                // its state stays tied to whether the setup form is open.
                if ((c is SimpleButton && c != btnSetup) || c is LookUpEdit)
                {
                    EnableControl(c, bEnable);
                }
            }
        }

        /// <summary>
        /// Toggles the enabled state of the passed control
        /// based on the bool parameter bEnable
        /// </summary>
        private void EnableControl(Control c, bool bEnable)
        {
            c.Enabled = bEnable;
        }

        protected void ShowDeviceListGroup(bool bShow)
        {
            // This takes effect only for a setup form created after the call, because the value is
            // passed to the TargetSetupForm constructor.
            _bShowDeviceListGroup = bShow;
        }

        protected void ShowRouterCommands(bool bShowRouterCommands)
        {
            _bShowRouterCommands = bShowRouterCommands;
            // The command list is rebuilt and the selection is reset to its first entry.
            SetupCommandLookUp();
        }

        protected void AddLMBRTarget(string ipAddress)
        {
            // This goes through the same IPv4 check as input from the user.
            DiagnosticsHubView_TargetAdded(new TargetChangedArgs(ipAddress));
        }

        protected void AddAvailableDevice(string targetIP, string deviceID)
        {
            // This goes through the same IPv6 check on the device ID as input from the user.
            DiagnosticsHubView_DeviceAdded(new QueryChangedArgs(targetIP, deviceID));
        }


    }
}
