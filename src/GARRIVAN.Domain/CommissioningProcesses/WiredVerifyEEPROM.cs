using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Reads the EEPROM back page by page and compares it with the data written.
/// </summary>
public class WiredVerifyEEPROM : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly byte[] data;
    private readonly uint pageSize;
    private readonly int messageDelay;
    private readonly IIrbConnection connection;

    public WiredVerifyEEPROM(SerialNumber deviceID, byte[] data, uint pageSize, int messageDelay, IIrbConnection connection)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
        this.data = data ?? throw new ArgumentNullException(nameof(data));
        // pageSize must be above zero; with 0 the address never advances and the loop never ends.
        this.pageSize = pageSize;
        this.messageDelay = messageDelay;
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        if (token.IsCancellationRequested) return false;
        progress?.Report($"[{deviceID}]: Verifying EEPROM...");

        // 100 bytes with pageSize 32 are checked at 0, 32, 64 and 96, and the last page holds 4
        // bytes. Empty data returns true with no frames sent.
        for (uint address = 0; address < data.Length; address += pageSize)
        {
            // The pause comes before every page, the first one included, and takes no token.
            await Task.Delay(messageDelay).ConfigureAwait(false);
            var page = data.Skip((int)address).Take((int)pageSize).ToArray();
            // The address is set before each page because reading back starts at the bootloader's
            // current address.
            if (!await new WiredSetAddress(deviceID, address, connection).Execute(null, token).ConfigureAwait(false)
                || !await new WiredVerifyWriteBlock(deviceID, page, MemoryEnum.EEProm, connection).Execute(progress, token).ConfigureAwait(false))
            {
                progress?.Report($"[{deviceID}]: EEPROM does not match at address {address}...");
                return false;
            }
        }
        return true;
    }
}
