using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Sets the bootloader's current address; the next block written or read starts there.
/// </summary>
public class WiredSetAddress : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly uint address;
    private readonly IIrbConnection connection;

    public WiredSetAddress(SerialNumber deviceID, uint address, IIrbConnection connection)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
        this.address = address;
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        if (token.IsCancellationRequested) return false;
        progress?.Report($"[{deviceID}]: Setting address {address}...");

        // Command, then the address high byte first; the device answers 0x0D.
        var builder = IrbMessageBuilder.CreateBootLoaderMsg();
        builder.Payload.Add((byte)EepromBootLoadCmdEnum.SetAddress);
        // Only three bytes are sent, so bits above 23 are dropped. 0x012345 goes out as 0x01,
        // 0x23, 0x45, while 0x01000000 sends three zeros.
        builder.Payload.Add((byte)(address >> 16));
        builder.Payload.Add((byte)(address >> 8));
        builder.Payload.Add((byte)address);

        var reply = await connection.SendBootloadRequest(builder.ToMessage(), IrbMessage.SendBootloaderAddressRequestCheck, token);
        // Failure is not reported here, only returned as false.
        return reply != null && reply != IrbMessage.NullMessage;
    }
}
