using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Reads the processor's three signature bytes and checks them against the signatures the
/// processor definition allows.
/// </summary>
public class WiredCheckSignature : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly byte[][] signatures;
    private readonly IIrbConnection connection;

    public WiredCheckSignature(SerialNumber deviceID, byte[][] signatures, IIrbConnection connection)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
        // A null signatures array is kept as is and makes every check fail.
        this.signatures = signatures;
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        if (token.IsCancellationRequested) return false;
        progress?.Report($"[{deviceID}]: Checking processor signature...");

        var builder = IrbMessageBuilder.CreateBootLoaderMsg();
        builder.Payload.Add((byte)EepromBootLoadCmdEnum.ReadSignature);

        var reply = await connection.SendBootloadRequest(builder.ToMessage(), token);
        if (reply == null || reply == IrbMessage.NullMessage)
        {
            progress?.Report($"[{deviceID}]: No answer to the signature request...");
            return false;
        }

        // The payload must equal one allowed signature exactly, length included, so a two- or
        // four-byte reply never matches a three-byte entry. An empty array matches nothing.
        if (signatures == null || !signatures.Any(s => s.SequenceEqual(reply.Payload)))
        {
            // BitConverter prints the bytes as hyphen-separated hex, for example "01-02-03".
            progress?.Report($"[{deviceID}]: Processor signature {BitConverter.ToString(reply.Payload.ToArray())} does not match the firmware...");
            return false;
        }
        return true;
    }
}
