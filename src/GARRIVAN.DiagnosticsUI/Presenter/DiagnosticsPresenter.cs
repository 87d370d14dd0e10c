using GARRIVAN.Diagnostics.Command;
using GARRIVAN.Diagnostics.Save;
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.DiagnosticsUI.Presenter
{
    /// <summary>
    /// Presenter of the diagnostics view.
    ///
    /// Keeps the gateways (targets) with one LmbrApiConsumer each and the device IDs to query,
    /// creates the command the user picks, runs it against the gateways and hands the result rows
    /// to the view. The view binds to CanSendCommand and lists AllTargetIPs, DeviceIDsToQuery and
    /// ExcludedDeviceIDs.
    /// </summary>
    public class DiagnosticsPresenter
    {
        private readonly IDiagnosticsView _view;

        //Gateway addresses in the order they were added, and the consumer for each
        private readonly List<string> _targetIPs = new List<string>();
        private readonly Dictionary<string, LmbrApiConsumer> _consumers = new Dictionary<string, LmbrApiConsumer>();

        //Device IDs in the order they were added, with the gateway each belongs to (null: the first gateway)
        private readonly List<string> _deviceIDs = new List<string>();
        private readonly Dictionary<string, string> _deviceTargets = new Dictionary<string, string>();
        private readonly List<string> _excludedDeviceIDs = new List<string>();

        private IDiagnosticCommand _command;

        public DiagnosticsPresenter(IDiagnosticsView view)
        {
            _view = view;
            _view.Send += View_Send;
            _view.Save += View_Save;
            _view.CommandChanged += View_CommandChanged;
            _view.TargetAdded += View_TargetAdded;
            _view.TargetRemoved += View_TargetRemoved;
            _view.DeviceIncluded += View_DeviceIncluded;
            _view.DeviceExcluded += View_DeviceExcluded;
            _view.DeviceAdded += View_DeviceAdded;
            _view.DeviceRemoved += View_DeviceRemoved;
            _view.DevicesCleared += View_DevicesCleared;
            _view.ResultsCleared += View_ResultsCleared;
            _view.PopulateDevices += View_PopulateDevices;
            _view.SetPresenter(this);
        }

        /// <summary>
        /// A command is chosen and has something to go to: a gateway, and for a device command at
        /// least one included device.
        /// </summary>
        public bool CanSendCommand
        {
            get { return _command != null && HasTargetIPs && (!_command.IsDeviceCommand() || _deviceIDs.Count > _excludedDeviceIDs.Count); }
        }

        public List<string> AllTargetIPs { get { return _targetIPs.ToList(); } }

        public bool HasTargetIPs { get { return _targetIPs.Count > 0; } }

        public List<string> DeviceIDsToQuery { get { return _deviceIDs.Except(_excludedDeviceIDs).ToList(); } }

        public List<string> ExcludedDeviceIDs { get { return _excludedDeviceIDs.ToList(); } }

        private void View_CommandChanged(CommandEnum command)
        {
            var commandType = command.GetAssociatedCommandType();
            if (commandType == null)
                return;
            _command = (IDiagnosticCommand)Activator.CreateInstance(commandType);
            _view.SetCommandEnum(command);
            try
            {
                _view.SetCommandObject(_command);
            }
            catch (Exception)
            {
                // The view has no builder panel for some commands and throws for them; the
                // command stays chosen and can be sent.
            }
        }

        private void View_TargetAdded(TargetChangedArgs e)
        {
            if (!_consumers.ContainsKey(e.IPAddress))
            {
                _targetIPs.Add(e.IPAddress);
                _consumers[e.IPAddress] = new LmbrApiConsumer { TargetAddress = e.IPAddress };
            }
            _view.AddTargetIP(e.IPAddress);
        }

        private void View_TargetRemoved(TargetChangedArgs e)
        {
            _targetIPs.Remove(e.IPAddress);
            _consumers.Remove(e.IPAddress);
            // The devices read from that gateway go with it.
            foreach (var deviceID in _deviceIDs.Where(d => _deviceTargets[d] == e.IPAddress).ToList())
                View_DeviceRemoved(new QueryChangedArgs(e.IPAddress, deviceID));
            _view.RemoveTargetIP(e.IPAddress);
        }

        private void View_DeviceAdded(QueryChangedArgs e)
        {
            if (!_deviceIDs.Contains(e.DeviceID))
            {
                _deviceIDs.Add(e.DeviceID);
                _deviceTargets[e.DeviceID] = e.TargetIP;
            }
            _view.AddDeviceID(e.TargetIP, e.DeviceID);
        }

        private void View_DeviceRemoved(QueryChangedArgs e)
        {
            _deviceIDs.Remove(e.DeviceID);
            _deviceTargets.Remove(e.DeviceID);
            _excludedDeviceIDs.Remove(e.DeviceID);
            _view.RemoveDeviceID(e.TargetIP, e.DeviceID);
        }

        private void View_DeviceExcluded(QueryChangedArgs e)
        {
            if (_deviceIDs.Contains(e.DeviceID) && !_excludedDeviceIDs.Contains(e.DeviceID))
                _excludedDeviceIDs.Add(e.DeviceID);
            _view.ExcludeDeviceIDFromQuery(e.DeviceID);
        }

        private void View_DeviceIncluded(QueryChangedArgs e)
        {
            _excludedDeviceIDs.Remove(e.DeviceID);
            _view.IncludeDeviceIDInQuery(e.DeviceID);
        }

        private void View_DevicesCleared()
        {
            _deviceIDs.Clear();
            _deviceTargets.Clear();
            _excludedDeviceIDs.Clear();
            _view.ClearDeviceIDs();
        }

        private void View_ResultsCleared()
        {
            _view.ClearResults();
        }

        /// <summary>
        /// Adds every device each gateway knows, counting the gateways that answered and those
        /// that failed.
        /// </summary>
        private async Task View_PopulateDevices()
        {
            _view.SetTotalCommands(_targetIPs.Count);
            foreach (var targetIP in _targetIPs.ToList())
            {
                try
                {
                    foreach (var device in await _consumers[targetIP].GetAllDevices())
                        View_DeviceAdded(new QueryChangedArgs(targetIP, device.id));
                    _view.UpdateSuccess();
                }
                catch (Exception)
                {
                    _view.UpdateError();
                }
            }
        }

        /// <summary>
        /// Runs the command once per included device, or once per gateway for a gateway-wide
        /// command, and adds the rows each run returns (or carries in its CommandRequestException).
        /// </summary>
        private async Task View_Send()
        {
            if (_command == null)
                return;
            var runs = _command.IsDeviceCommand()
                ? DeviceIDsToQuery.Select(d => (consumer: ConsumerFor(d), deviceID: d)).ToList()
                : _targetIPs.Select(t => (consumer: _consumers[t], deviceID: (string)null)).ToList();
            _view.SetTotalCommands(runs.Count);
            foreach (var (consumer, deviceID) in runs)
            {
                try
                {
                    _view.AddResults(await _command.Execute(consumer, deviceID), deviceID ?? "");
                    _view.UpdateSuccess();
                }
                catch (CommandRequestException ex)
                {
                    _view.AddResults(ex.CommandResults, deviceID ?? "");
                    _view.UpdateError();
                }
                catch (Exception)
                {
                    _view.UpdateError();
                }
            }
        }

        private LmbrApiConsumer ConsumerFor(string deviceID)
        {
            return _consumers.TryGetValue(_deviceTargets[deviceID] ?? "", out var consumer) ? consumer : _consumers[_targetIPs[0]];
        }

        /// <summary>
        /// Writes the rows the grid shows with the saver of the chosen file type (csv or txt).
        /// </summary>
        private void View_Save(SaveArgs e)
        {
            ISave saver = new ISave[] { new CSVSave(), new TXTSave() }.FirstOrDefault(s => string.Equals(s.Extension, e.FileType, StringComparison.OrdinalIgnoreCase));
            if (saver == null)
                return;
            saver.Save(new FileStream(Path.Combine(e.FilePath, $"{e.FileName}.{saver.Extension}"), FileMode.Create), _view.GetSaveData());
        }
    }
}
