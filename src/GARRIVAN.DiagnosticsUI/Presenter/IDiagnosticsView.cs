using GARRIVAN.Diagnostics.Command;
using GARRIVAN.Diagnostics.Result;

namespace GARRIVAN.DiagnosticsUI.Presenter
{
    /// <summary>
    /// The diagnostics view as its presenter sees it: the events the user's input raises and the
    /// calls that show the presenter's state.
    /// </summary>
    public interface IDiagnosticsView
    {
        /// <summary>
        /// Invoking a Func delegate with several subscribers returns only the last handler's Task,
        /// so the view awaits just that one.
        /// </summary>
        event Func<Task> Send;
        event Action<SaveArgs> Save;
        event Action<CommandEnum> CommandChanged;
        event Action<TargetChangedArgs> TargetAdded;
        event Action<TargetChangedArgs> TargetRemoved;
        event Action<QueryChangedArgs> DeviceIncluded;
        event Action<QueryChangedArgs> DeviceExcluded;
        event Action<QueryChangedArgs> DeviceAdded;
        event Action<QueryChangedArgs> DeviceRemoved;
        event Action DevicesCleared;
        event Action ResultsCleared;
        /// <summary>
        /// The view awaits the populate run before its finish handler resets the counters.
        /// </summary>
        event Func<Task> PopulateDevices;

        void SetPresenter(DiagnosticsPresenter presenter);
        void SetCommandEnum(CommandEnum command);
        void SetCommandObject(IDiagnosticCommand command);
        void ClearResults();
        /// <summary>
        /// For gateway-wide commands the presenter passes "" as the device ID.
        /// </summary>
        void AddResults(List<IResult> additionalResults, string deviceID = "");
        /// <summary>
        /// The rows come back in the grid's visible order, which is the order the savers write.
        /// </summary>
        List<IResult> GetSaveData();
        void AddTargetIP(string ip);
        void RemoveTargetIP(string ip);
        void IncludeDeviceIDInQuery(string deviceID);
        void ExcludeDeviceIDFromQuery(string deviceID);
        void AddDeviceID(string targetIP, string deviceID);
        void RemoveDeviceID(string targetIP, string deviceID);
        void ClearDeviceIDs();
        /// <summary>
        /// This must be called before UpdateSuccess or UpdateError, which show "of N" against it.
        /// </summary>
        void SetTotalCommands(int nTotal);
        void UpdateSuccess();
        void UpdateError();
    }
}
