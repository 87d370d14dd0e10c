using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Writes data[start..end) (end exclusive) to the device from address on, one block of at most
/// blockSize bytes at a time. While traffic is silenced, the boot loader present broadcast is
/// repeated between blocks as WiredCheckBootLoaderMode allows.
/// </summary>
public class WiredWritePage : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly byte[] data;
    private readonly uint blockSize;
    private readonly uint start;
    private readonly uint end;
    private readonly byte bootVersion;
    private readonly MemoryEnum memory;
    private readonly IIrbConnection connection;
    private readonly bool bSilenceTraffic;
    private readonly uint sourceSerialNumber;

    /// <summary>The device address after the last block written.</summary>
    public uint CurrentAddress { get; private set; }

    public DateTime BootLoadTime { get; private set; }

    public WiredWritePage(SerialNumber deviceID, byte[] data, uint blockSize, uint start, uint end, uint address, byte bootVersion, DateTime bootLoadTime,
        MemoryEnum memory, IIrbConnection connection, bool bSilenceTraffic = true, uint sourceSerialNumber = 0xFFFF1111u)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
        this.data = data ?? throw new ArgumentNullException(nameof(data));
        this.blockSize = blockSize;
        this.start = start;
        this.end = end;
        this.CurrentAddress = address;
        this.bootVersion = bootVersion;
        this.BootLoadTime = bootLoadTime;
        this.memory = memory;
        this.bSilenceTraffic = bSilenceTraffic;
        this.sourceSerialNumber = sourceSerialNumber;
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        for (uint index = start; index < end; index += blockSize)
        {
            if (token.IsCancellationRequested) return false;

            if (bSilenceTraffic)
            {
                var checkBootLoaderMode = new WiredCheckBootLoaderMode(false, BootLoadTime, connection, sourceSerialNumber);
                await checkBootLoaderMode.Execute(null, token).ConfigureAwait(false);
                BootLoadTime = checkBootLoaderMode.BootLoadTime;
            }

            // Addresses past the end of the data count as blank and are not sent.
            uint length = Math.Min(blockSize, end - index);
            var block = data.Skip((int)index).Take((int)length).ToArray();
            if (block.Length > 0 && !await new WiredWriteBlockToFlash(deviceID, CurrentAddress, block, bootVersion, memory, connection).Execute(progress, token).ConfigureAwait(false))
            {
                return false;
            }
            CurrentAddress += length;
        }
        return true;
    }
}
