using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Asks the bootloader (17 and up) for an MD5 digest of its memory: kind 'a' covers the first
/// value bytes, kind 'p' the page numbered value. An older bootloader answers '?' (0x3F).
/// </summary>
public class WiredGetMD5Checksum : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly uint value;
    private readonly char kind;
    private readonly bool flash;
    private readonly IIrbConnection connection;

    /// <summary>The device's answer; empty when it gave none.</summary>
    public byte[] Bytes { get; private set; } = new byte[0];

    public WiredGetMD5Checksum(SerialNumber deviceID, uint value, char kind, IIrbConnection connection, bool flash)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
        this.value = value;
        this.kind = kind;
        this.flash = flash;
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        if (token.IsCancellationRequested) return false;
        progress?.Report($"[{deviceID}]: Reading MD5 checksum...");

        // Command, kind, memory, then the value high byte first.
        var builder = IrbMessageBuilder.CreateBootLoaderMsg();
        builder.Payload.Add((byte)EepromBootLoadCmdEnum.GetMD5Checksum);
        builder.Payload.Add((byte)kind);
        builder.Payload.Add((byte)(flash ? MemoryEnum.Flash : MemoryEnum.EEProm));
        builder.Payload.Add((byte)(value >> 24));
        builder.Payload.Add((byte)(value >> 16));
        builder.Payload.Add((byte)(value >> 8));
        builder.Payload.Add((byte)value);

        var reply = await connection.SendBootloadRequest(builder.ToMessage(), token);
        if (reply == null || reply == IrbMessage.NullMessage)
        {
            progress?.Report($"[{deviceID}]: Failed reading MD5 checksum...");
            return false;
        }
        Bytes = reply.Payload.ToArray();
        return true;
    }
}
