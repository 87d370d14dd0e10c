/*
 * Broadcasts a bootload message from a configurable source serial number, at most once per 60
 * seconds unless forceBootloader is set. Execute returns true whether or not anything was sent.
 */
namespace GARRIVAN.Domain.CommissioningProcesses;
using GARRIVAN.Irb;
using System.Threading;
using System;
using System.Threading.Tasks;


/// <summary>
/// Broadcasts a boot load request to everything that's attached.
/// </summary>
public class WiredCheckBootLoaderMode : ICommissioningProcess
{
    private readonly bool forceBootloader;
    /// <summary>
    /// Public and updated on each send, so a caller can read back when the last broadcast went out.
    /// </summary>
    public DateTime BootLoadTime;

    private readonly IIrbConnection connection;
    private readonly uint source;

    public WiredCheckBootLoaderMode(bool forceBootloader, DateTime bootLoadTime, IIrbConnection connection, uint sourceSerialNumber = 0xFFFD0001)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.BootLoadTime = bootLoadTime;

        this.forceBootloader = forceBootloader;

        this.source = sourceSerialNumber;
    }
    /// <inheritdoc />
    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        if (token.IsCancellationRequested) return false;

        // Example: with BootLoadTime at 10:00:00, a call at 10:00:59 sends nothing and one at
        // 10:01:01 sends. Local time is used both for the comparison and for the stored value.
        if (forceBootloader || BootLoadTime.AddSeconds(60) < DateTime.Now)
        {
            BootLoadTime = DateTime.Now;
            progress?.Report($"Sending boot loader present...");

            var builder = new IrbMessageBuilder(IrbAddressMode.BitMapped, new SerialNumber(this.source), SerialNumber.Broadcast, IrbFunctionCodeEnum.BootLoad);
            
            // No reply is awaited or checked.
            await this.connection.Send(builder.ToMessage(), false);
        }

        return true;
    }

}
