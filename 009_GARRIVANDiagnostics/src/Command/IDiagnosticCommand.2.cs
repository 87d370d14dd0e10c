using GARRIVAN.Diagnostics.Result;
using GARRIVAN.LMBRAPI;
using System.ComponentModel;

namespace GARRIVAN.Diagnostics.Command
{
    /// <summary>
    /// Each command returns result rows for one device; on failure it may throw
    /// CommandRequestException carrying rows built so far.
    /// </summary>
    public interface IDiagnosticCommand
    {
        Task<List<IResult>> Execute(LmbrApiConsumer consumer, string deviceID, CancellationToken token = default);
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
