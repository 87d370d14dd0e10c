using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Erases one flash page (all bytes 0xFF) through the bootloader.
/// </summary>
public class WiredErasePage : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly ushort page;
    private readonly IIrbConnection connection;

    public WiredErasePage(SerialNumber deviceID, ushort page, IIrbConnection connection)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
        // page is a ushort, so it always fits the two bytes sent.
        this.page = page;
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        // Cancellation is checked only once, before sending.
        if (token.IsCancellationRequested) return false;
        progress?.Report($"[{deviceID}]: Erasing page {page}...");

        // Command, then the page number high byte first; the device answers 0x0D.
        var builder = IrbMessageBuilder.CreateBootLoaderMsg();
        builder.Payload.Add((byte)EepromBootLoadCmdEnum.ErasePage);
        // Page 0x0123 goes out as 0x01 then 0x23.
        builder.Payload.Add((byte)(page >> 8));
        builder.Payload.Add((byte)page);

        // Success means only that a matching reply came; the erased page is not read back.
        var reply = await connection.SendBootloadRequest(builder.ToMessage(), IrbMessage.SendBootloaderAddressRequestCheck, token);
        if (reply == null || reply == IrbMessage.NullMessage)
        {
            progress?.Report($"[{deviceID}]: Failed erasing page {page}...");
            return false;
        }
        return true;
    }
}
