/*
 * Sends one bootloader request asking the device in deviceID to add a safety jump. It counts any
 * reply other than null or IrbMessage.NullMessage as success.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

public class WiredAddSafetyJump : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly IIrbConnection connection;

    public WiredAddSafetyJump(SerialNumber deviceID, IIrbConnection connection)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        // If the token is already cancelled, this returns false before any message is built or
        // sent.
        if (token.IsCancellationRequested) return false;
        progress?.Report($"[{this.deviceID}]: Adding safety jump...");

        var builderSafetyJmp = IrbMessageBuilder.CreateBootLoaderMsg();
        builderSafetyJmp.Payload.Add((byte)EepromBootLoadCmdEnum.AddSafetyJump);//SafetyJump
        builderSafetyJmp.Payload.Add(0); //hard reset. 
        builderSafetyJmp.Payload.Add(0); //inhibit

        var replySafetyJmp = await this.connection.SendBootloadRequest(builderSafetyJmp.ToMessage(), token);

        // The reply's content is not inspected, so any real message counts as success.
        if (replySafetyJmp == null || replySafetyJmp == IrbMessage.NullMessage)
        {
            progress?.Report($"[{this.deviceID}]: Failed adding safety jump...");
            return false;
        }

        return true;
    }
}
