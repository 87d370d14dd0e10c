using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Unlocks the processor's memory for writing; the bootloader answers "UNLOCKED!".
/// </summary>
public class WiredUnlockProcessor : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly IIrbConnection connection;

    public WiredUnlockProcessor(SerialNumber deviceID, IIrbConnection connection)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        if (token.IsCancellationRequested) return false;
        progress?.Report($"[{deviceID}]: Unlocking processor...");

        var builder = IrbMessageBuilder.CreateBootLoaderMsg();
        builder.Payload.Add((byte)EepromBootLoadCmdEnum.UnlockProcessor);

        // SendBootloaderUnlockequestCheck decides which reply counts; success means only that such
        // a reply came.
        var reply = await connection.SendBootloadRequest(builder.ToMessage(), IrbMessage.SendBootloaderUnlockequestCheck, token);
        // Failure is not reported here, only returned as false.
        return reply != null && reply != IrbMessage.NullMessage;
    }
}
