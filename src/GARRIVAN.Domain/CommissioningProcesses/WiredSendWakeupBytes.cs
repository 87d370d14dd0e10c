using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Sends a bootloader frame of 0x55 bytes to wake a bootloader that has stopped listening; nothing
/// answers it.
/// </summary>
public class WiredSendWakeupBytes : ICommissioningProcess
{
    private const int WAKEUP_BYTE_COUNT = 8;
    private readonly IIrbConnection connection;

    public WiredSendWakeupBytes(IIrbConnection connection)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        if (token.IsCancellationRequested) return false;

        var builder = IrbMessageBuilder.CreateBootLoaderMsg();
        for (int i = 0; i < WAKEUP_BYTE_COUNT; i++)
        {
            builder.Payload.Add((byte)EepromBootLoadCmdEnum.WakeUp);
        }

        // The bootload session stays open for the frames that follow.
        return await connection.Send(builder.ToMessage(), false);
    }
}
