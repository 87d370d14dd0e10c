using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Reads a block back from the bootloader's current address and compares it with what was
/// written. The block is read in pieces of one bootloader frame.
/// </summary>
public class WiredVerifyWriteBlock : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly byte[] block;
    private readonly MemoryEnum memory;
    private readonly IIrbConnection connection;

    public WiredVerifyWriteBlock(SerialNumber deviceID, byte[] block, MemoryEnum memory, IIrbConnection connection)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
        this.block = block ?? throw new ArgumentNullException(nameof(block));
        this.memory = memory;
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        for (int offset = 0; offset < block.Length; offset += IrbMessage.MaxBootLoaderPayloadLength)
        {
            if (token.IsCancellationRequested) return false;
            int count = Math.Min(IrbMessage.MaxBootLoaderPayloadLength, block.Length - offset);

            // Command, length high byte first, memory; the device answers the bytes and moves its
            // address past them.
            var builder = IrbMessageBuilder.CreateBootLoaderMsg();
            builder.Payload.Add((byte)EepromBootLoadCmdEnum.BlockRead);
            builder.Payload.Add((byte)(count >> 8));
            builder.Payload.Add((byte)count);
            builder.Payload.Add((byte)memory);

            var reply = await connection.SendBootloadRequest(builder.ToMessage(),
                (x, r) => r.IsBootLoader && r.MsgDirection == IrbMsgDirection.FromDevice && r.PayloadLength == count, token);
            if (reply == null || reply == IrbMessage.NullMessage || !reply.Payload.SequenceEqual(block.Skip(offset).Take(count)))
            {
                progress?.Report($"[{deviceID}]: Block read back does not match at offset {offset}...");
                return false;
            }
        }
        return true;
    }
}
