using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Leaves the bootloader: the device restarts into its application.
/// </summary>
public class WiredRestartProcessor : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly IIrbConnection connection;

    public WiredRestartProcessor(SerialNumber deviceID, IIrbConnection connection)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        // Success means only that a matching answer came; whether the application then runs is not
        // checked.
        if (token.IsCancellationRequested) return false;
        progress?.Report($"[{deviceID}]: Restarting processor...");

        var builder = IrbMessageBuilder.CreateBootLoaderMsg();
        // Only the command byte is sent.
        builder.Payload.Add((byte)EepromBootLoadCmdEnum.ExitBootloader);

        // The device answers 0x0D before it restarts.
        var reply = await connection.SendBootloadRequest(builder.ToMessage(), IrbMessage.SendBootloaderAddressRequestCheck, token);
        if (reply == null || reply == IrbMessage.NullMessage)
        {
            progress?.Report($"[{deviceID}]: Failed restarting processor...");
            return false;
        }
        return true;
    }
}
