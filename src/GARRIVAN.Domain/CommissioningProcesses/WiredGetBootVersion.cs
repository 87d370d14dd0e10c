using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Reads the bootloader version, which the device sends as two ASCII digits ("17" is 17).
/// </summary>
public class WiredGetBootVersion : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly IIrbConnection connection;
    /// <summary>
    /// Stays 0 until a reply gets as far as parsing. A failed parse also sets it to 0, because
    /// TryParse always writes its out argument.
    /// </summary>
    private byte bootVersion;

    public WiredGetBootVersion(SerialNumber deviceID, IIrbConnection connection)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
    }

    public byte GetBootVersion() => bootVersion;

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        if (token.IsCancellationRequested) return false;
        progress?.Report($"[{deviceID}]: Reading bootloader version...");

        var builder = IrbMessageBuilder.CreateBootLoaderMsg();
        builder.Payload.Add((byte)EepromBootLoadCmdEnum.GetBootVersion);

        var reply = await connection.SendBootloadRequest(builder.ToMessage(), token);
        // Only exactly two ASCII bytes are accepted. "17" gives 17, a one-digit "7" is rejected,
        // and non-digits fail the parse. byte.TryParse also allows a leading space, so " 7" gives
        // 7.
        if (reply == null || reply == IrbMessage.NullMessage || reply.PayloadLength != 2
            || !byte.TryParse(Encoding.ASCII.GetString(reply.Payload.ToArray()), out bootVersion))
        {
            progress?.Report($"[{deviceID}]: Failed reading bootloader version...");
            return false;
        }
        return true;
    }
}
