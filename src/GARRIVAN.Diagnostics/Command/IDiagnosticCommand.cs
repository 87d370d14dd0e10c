using GARRIVAN.Diagnostics.Result;
using GARRIVAN.LMBRAPI;
using System.ComponentModel;
using System.Reflection;

namespace GARRIVAN.Diagnostics.Command
{
    /// <summary>
    /// Interface for diagnostic commands.
    ///
    /// To create a new diangostic command create a class of this type.
    /// Next, decorate the class with DeviceCommandAttribute with appropriate boolean,
    /// true if comamnd is meant to target a device, false if a command done globally to the gateway.
    ///
    /// In CommandEnum, create a new comamnd name with the description name for the enum value.
    /// Ensure that if decode method does not already exists that the command is associated to an abstract data type with the
    /// attribute CriticalInformation specified for any properties that are meant to be easy to view as values in the datagrid.
    ///
    /// Once the new class has been created to do the diagnostic comamnd, associate the enum value to that comamnd in the private table of CommandEnumExtensions.
    /// </summary>
    public interface IDiagnosticCommand
    {
        /// <summary>
        /// Device commands need a deviceID, and gateway-wide commands ignore it or accept null.
        /// Each call returns the result rows for one device; on failure it may throw
        /// CommandRequestException carrying the rows built so far.
        /// </summary>
        public Task<List<IResult>> Execute(LmbrApiConsumer consumer, string? deviceID, CancellationToken token = default);
    }

    public static class IDiagnosticExtensions
    {
        /// <summary>
        /// Returns true if the commmand is decorated with attribute DeviceCommand with boolean true.
        ///
        /// DeviceCommand with true boolean means the command is meant for a specific device as opposed to targeting the gateway itself.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static bool IsDeviceCommand(this IDiagnosticCommand command)
        {
            // Throws if the command class has no DeviceCommandAttribute.
            return (command.GetType().GetCustomAttribute(typeof(DeviceCommandAttribute)) as DeviceCommandAttribute).IsDeviceCommand;
        }
    }

    /// <summary>
    /// Wrapper exception for any diagnostic commands
    /// </summary>
    public class CommandRequestException : Exception
    {
        private Exception _originalException;
        private List<IResult> _results;

        /// <summary>
        /// Results gathered before the failure are carried along with it. originalException may be
        /// null.
        /// </summary>
        public CommandRequestException(Exception originalException, List<IResult> results)
        {
            _originalException = originalException;
            _results = results;
        }

        public List<IResult> CommandResults { get { return _results; } }
        public Exception OriginalException { get { return _originalException; } }
    }

    /// <summary>
    /// Backed by byte, so at most 256 members; Description supplies the display text.
    /// </summary>
    public enum CommandEnum : byte
    {
        /// <summary>
        /// Marked false, so it is not treated as a per-device command.
        /// </summary>
        [Description("All Devices")]
        [DeviceCommand(false)]
        AllDevices,
        [Description("Connection Strength")]
        [DeviceCommand(true)]
        ConnectionStrength,
        [Description("Historical Data")]
        [DeviceCommand(true)]
        HistoricalData,
        [Description("Ping")]
        [DeviceCommand(true)]
        Ping,
        /// <summary>
        /// Also marked false, like AllDevices.
        /// </summary>
        [Description("Hops")]
        [DeviceCommand(false)]
        Hops,
        [Description("Battery Level")]
        [DeviceCommand(true)]
        BatteryLevel,
        [Description("Last Known Battery Level")]
        [DeviceCommand(true)]
        LastKnownBatteryLevel,
        [Description("Table List Response")]
        [DeviceCommand(true)]
        TableList,
        [Description("Device Dictionary")]
        [DeviceCommand(true)]
        DeviceDictionary,
        [Description("Save")]
        [DeviceCommand(true)]
        Save,
        [Description("PtP table")]
        [DeviceCommand(true)]
        PtPTable 
    }
    enum SourceEnum
    {
        [Description("Local")]
        Local,
        [Description("Cloud")]
        Cloud
    }
}
