namespace GARRIVAN.Diagnostics.Command
{
    /// <summary>
    /// For use with IDiagnosticCommands to specify if the command is a global command or a command directed towards a specific device.
    /// This is important because when specifing a command via the enum, the associated attribute becomes available.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class DeviceCommandAttribute : Attribute
    {
        /// <summary>
        /// True targets a single device, and false targets the gateway itself.
        /// </summary>
        private bool _bIsDeviceCommand;
        public DeviceCommandAttribute(bool bIsDeviceCommand)
        {
            _bIsDeviceCommand = bIsDeviceCommand;
        }

        public bool IsDeviceCommand { get { return _bIsDeviceCommand; } }
    }
}
