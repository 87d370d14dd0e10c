/*
 * Checks a firmware image against the device's flash page by page and rewrites only the pages that
 * differ. For each page it compares an MD5 digest the device reports with one computed locally. A
 * mismatched page goes through unlock, erase, write and re-verify, up to three times. If a page
 * still fails, Execute returns false and leaves the remaining pages unchecked.
 */
namespace GARRIVAN.Domain.CommissioningProcesses;
using GARRIVAN.Irb;
using System.Security.Cryptography;
using System;
using System.Threading.Tasks;
using System.Threading;
using System.IO;

/// <summary>
/// Checks a binary file vs. the contents of the device's flash/eprom memory.
/// If any page doesn't match, rewrite that page.
/// </summary>
public class WiredCheckFileWrite : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly byte[] data;
    private readonly uint pageSize;
    private readonly IIrbConnection connection;
    private readonly byte bootVersion;
    private const int MAX_BLOCK_SIZE = 256;

    private readonly bool bSilenceTraffic;
    private readonly uint sourceSerialNumber;

    private DateTime bootLoadTime;

    public WiredCheckFileWrite(SerialNumber deviceID, byte[] data, uint pageSize, byte bootVersion, DateTime bootLoadTime, IIrbConnection connection, bool bSilenceTraffic = true, uint sourceSerialNumber = 0xFFFD0001)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.data = data ?? throw new ArgumentNullException(nameof(data));
        this.pageSize = pageSize;
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
        this.bootVersion = bootVersion;
        this.bootLoadTime = bootLoadTime;

        this.bSilenceTraffic = bSilenceTraffic;
        this.sourceSerialNumber = sourceSerialNumber;
    }

    /// <inheritdoc />
    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        if (token.IsCancellationRequested) return false;
        progress?.Report($"{this.deviceID} Checking file...");

        // Example: 1000 bytes with a pageSize of 256 gives Ceiling(3.906) = 4 pages. The last page
        // covers bytes 768 to 999 plus 24 bytes of 0xFF padding.
        int numPages = (int)Math.Ceiling(data.Length * 1.0 / pageSize);

        if (!bSilenceTraffic)
        {
            progress?.Report($"Progress, { this.deviceID }, 0");
        }
        //For x pages, get the MD5 checksum from the device. Check it against the same area of the binary file.
        for (uint pg = 0; pg < numPages; pg++)
        {
            uint curPageAddr = pg * pageSize;

            // Each buffer is a full page, so the local digest includes the padding. A device page
            // must therefore hold 0xFF past the file's end to match.
            byte[] block = new byte[pageSize];
            for (int c = 0; c < block.Length; c++)
            {
                // pad past the end of the file with blank (0xFF) bytes
                if (curPageAddr + c < data.Length)
                {
                    block[c] = data[curPageAddr + c];
                }
                else
                {
                    block[c] = 0xFF;
                }
            }

            if (!await IsValidMD5Checksum(pg, block, progress, token).ConfigureAwait(false))
            {
                // retry a few times
                const int MAX_RETRIES = 3;
                int retries = 0;

                while (retries < MAX_RETRIES)
                {
                    // Capped at MAX_BLOCK_SIZE: a 512-byte page gives 256, while a 128-byte page
                    // stays 128. The whole page buffer is still passed to WiredWritePage.
                    uint blockSize = pageSize;

                    if (blockSize > MAX_BLOCK_SIZE)
                    {
                        blockSize = MAX_BLOCK_SIZE;
                    }

                    // unlocks the device if it isn't already
                    await new WiredUnlockProcessor(this.deviceID, this.connection).Execute(progress, token).ConfigureAwait(false);

                    // Erase the flash space before we write the new flash.
                    var erasePage = new WiredErasePage(this.deviceID, (ushort)pg, this.connection);
                    // The unlock and erase results are not checked. Only the write result and the
                    // re-verification decide whether the retry loop ends.
                    await erasePage.Execute(progress, token).ConfigureAwait(false);

                    var writePage = new WiredWritePage(this.deviceID, block, blockSize, 0, pageSize, curPageAddr, bootVersion, bootLoadTime, MemoryEnum.Flash, this.connection, bSilenceTraffic, sourceSerialNumber);
                    bool result = await writePage.Execute(progress, token).ConfigureAwait(false);
                    if (result)
                        result = await IsValidMD5Checksum(pg, block, progress, token);
                    if (result)
                        break;
                    retries++;
                }
                // Reached only when all three attempts failed.
                if (retries >= MAX_RETRIES)
                    return false;
            }

            if (!bSilenceTraffic)
            {
                // Reported after page pg is done, so it lags one page. With 8 pages the last
                // report here is Floor(87.5) = 87, and the 100 comes after the loop.
                progress?.Report($"Progress, { this.deviceID }, Page MD5 Check, {Math.Floor(((double)pg / (double)numPages) * 100)}");
            }
        }
        if (!bSilenceTraffic)
        {
            progress?.Report($"Progress, { this.deviceID }, Page MD5 Check, 100");
        }
        return true;

    }

    /// <summary>
    /// Gets the device's MD5 for the page through WiredGetMD5Checksum. It compares that with the
    /// MD5 of block, both written as uppercase hex with no separators.
    /// </summary>
    private async Task<bool> IsValidMD5Checksum(uint page, byte[] block, IProgress<string> progress, CancellationToken token)
    {
        var md5Vrf = new WiredGetMD5Checksum(this.deviceID, page, 'p', this.connection, true);
        await md5Vrf.Execute(progress, token).ConfigureAwait(false);
        var bin = md5Vrf.Bytes;

        string pgMd5 = "";
        foreach (var t in bin)
        {
            // Each byte becomes two uppercase hex digits, so 0xAB, 0x01 gives "AB01".
            pgMd5 += t.ToString("X2");
        }

        string strPg;
        using (MD5 m = MD5.Create())
        {
            // BitConverter gives text like "AB-01"; removing the dashes makes it comparable with
            // pgMd5.
            strPg = BitConverter.ToString(m.ComputeHash(block)).Replace("-", "").ToUpper();
        }

        return (pgMd5 == strPg);
    }
}
