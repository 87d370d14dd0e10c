using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Checks that the device answers with the expected bootloader name.
/// </summary>
public class WiredCheckProcessorName : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly string processorName;
    private readonly IIrbConnection connection;

    public WiredCheckProcessorName(SerialNumber deviceID, string processorName, IIrbConnection connection)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
        // processorName is not checked for null; a null name never matches, because the decoded
        // reply is always a string.
        this.processorName = processorName;
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        if (token.IsCancellationRequested) return false;
        progress?.Report($"[{deviceID}]: Checking processor name...");

        var builder = IrbMessageBuilder.CreateBootLoaderMsg();
        builder.Payload.Add((byte)EepromBootLoadCmdEnum.GetProcessorName);

        var reply = await connection.SendBootloadRequest(builder.ToMessage(), token);
        // A missing reply and NullMessage both count as no answer.
        if (reply == null || reply == IrbMessage.NullMessage)
        {
            progress?.Report($"[{deviceID}]: No answer to the processor name request...");
            return false;
        }

        // The whole payload is decoded and compared ordinally, with no trimming. A trailing
        // terminator or padding byte makes the names differ, and bytes above 0x7F decode as '?'.
        string name = Encoding.ASCII.GetString(reply.Payload.ToArray());
        if (name != processorName)
        {
            progress?.Report($"[{deviceID}]: Processor name {name} is not {processorName}...");
            return false;
        }
        return true;
    }
}
