using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Bootloader 18: sets up the image it has received and starts it.
/// </summary>
public class WiredRestartProcessorV18 : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly IIrbConnection connection;

    public WiredRestartProcessorV18(SerialNumber deviceID, IIrbConnection connection)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        if (token.IsCancellationRequested) return false;
        // Sends SetupAndJump where WiredRestartProcessor sends ExitBootloader; only the command
        // byte goes out.
        progress?.Report($"[{deviceID}]: Setting up and starting the image...");

        var builder = IrbMessageBuilder.CreateBootLoaderMsg();
        builder.Payload.Add((byte)EepromBootLoadCmdEnum.SetupAndJump);

        // The device answers 0x0D before it restarts.
        var reply = await connection.SendBootloadRequest(builder.ToMessage(), IrbMessage.SendBootloaderAddressRequestCheck, token);
        // Success means only that a matching answer came; the started image is not checked.
        if (reply == null || reply == IrbMessage.NullMessage)
        {
            progress?.Report($"[{deviceID}]: Failed starting the image...");
            return false;
        }
        return true;
    }
}
