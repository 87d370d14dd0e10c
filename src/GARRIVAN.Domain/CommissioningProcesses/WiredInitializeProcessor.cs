using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Sends the boot load request to one device, which answers and restarts into its bootloader;
/// the bootloader frames that follow go to that device.
/// </summary>
public class WiredInitializeProcessor : ICommissioningProcess
{
    private const int REPLY_TIMEOUT = 2000;
    private readonly SerialNumber deviceID;
    private readonly IIrbConnection connection;
    private readonly bool doDelay;
    private readonly uint source;

    public WiredInitializeProcessor(SerialNumber deviceID, IIrbConnection connection, bool doDelay = true, uint sourceSerialNumber = 0xFFFF1111)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
        this.doDelay = doDelay;
        this.source = sourceSerialNumber;
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        if (token.IsCancellationRequested) return false;
        progress?.Report($"[{deviceID}]: Initializing processor...");

        var builder = new IrbMessageBuilder(IrbAddressMode.Normal, new SerialNumber(source), deviceID, IrbFunctionCodeEnum.BootLoad);
        var reply = await connection.SendBootloadRequest(builder.ToMessage(), token, REPLY_TIMEOUT);
        if (reply == null || reply == IrbMessage.NullMessage)
        {
            progress?.Report($"[{deviceID}]: Device did not enter bootloader mode...");
            return false;
        }

        if (doDelay)
        {
            // Gives the device time to restart into its bootloader.
            await Task.Delay(TimeSpan.FromSeconds(2));
        }

        await new WiredSendWakeupBytes(connection).Execute(progress, token);
        return true;
    }
}
