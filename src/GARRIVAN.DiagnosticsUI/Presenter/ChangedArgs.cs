namespace GARRIVAN.DiagnosticsUI.Presenter
{
    /// <summary>
    /// A device ID added to, removed from, excluded from or included in the query. TargetIP is the
    /// gateway the device belongs to, or null when it was typed in by hand.
    /// </summary>
    public class QueryChangedArgs : EventArgs
    {
        public QueryChangedArgs(string deviceID) : this(null, deviceID)
        {
        }

        public QueryChangedArgs(string targetIP, string deviceID)
        {
            TargetIP = targetIP;
            DeviceID = deviceID;
        }

        public string TargetIP { get; }
        public string DeviceID { get; }
    }

    /// <summary>
    /// A gateway (target) address added or removed.
    /// </summary>
    public class TargetChangedArgs : EventArgs
    {
        public TargetChangedArgs(string ipAddress)
        {
            IPAddress = ipAddress;
        }

        public string IPAddress { get; }
    }

    /// <summary>
    /// Where to save the results: the folder, the file name without extension, and the file type
    /// (its extension).
    /// </summary>
    public class SaveArgs : EventArgs
    {
        public SaveArgs(string filePath, string fileName, string fileType)
        {
            FilePath = filePath;
            FileName = fileName;
            FileType = fileType;
        }

        public string FilePath { get; }
        public string FileName { get; }
        public string FileType { get; }
    }
}
