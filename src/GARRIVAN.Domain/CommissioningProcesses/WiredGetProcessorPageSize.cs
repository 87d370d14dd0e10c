using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Asks the bootloader for its page (block buffer) size. A bootloader that answers without one
/// leaves the size of the processor definition.
/// </summary>
public class WiredGetProcessorPageSize : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly IIrbConnection connection;
    private uint pageSize;

    public WiredGetProcessorPageSize(SerialNumber deviceID, uint pageSize, IIrbConnection connection)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
        this.pageSize = pageSize;
    }

    public uint GetPageSize() => pageSize;

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        if (token.IsCancellationRequested) return false;
        progress?.Report($"[{deviceID}]: Reading page size...");

        var builder = IrbMessageBuilder.CreateBootLoaderMsg();
        builder.Payload.Add((byte)EepromBootLoadCmdEnum.CheckBlockSupport);

        var reply = await connection.SendBootloadRequest(builder.ToMessage(), token);
        if (reply == null || reply == IrbMessage.NullMessage)
        {
            progress?.Report($"[{deviceID}]: Failed reading page size...");
            return false;
        }

        // 'Y' and the size, high byte first.
        if (reply.PayloadLength == 3 && reply.Payload[0] == (byte)'Y')
        {
            pageSize = (uint)(reply.Payload[1] << 8 | reply.Payload[2]);
        }
        return true;
    }
}
