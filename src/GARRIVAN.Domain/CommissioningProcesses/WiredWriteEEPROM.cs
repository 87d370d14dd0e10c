/*
 * Writes a whole byte array to a device's EEPROM over the wired bootloader link, one page at a
 * time. WriteEEPRomBlock walks an AddressObject through the data and calls WriteBlock for each
 * page. WriteBlock sets the device address, sends a BlockLoad header and then the page in 32-byte
 * messages, and advances the shared address as it queues bytes. A failed page is rewound and
 * retried. When the bootloader version is 0x10, the whole image is read back afterwards through
 * WiredVerifyEEPROM.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;
using Logging;

namespace GARRIVAN.Domain.CommissioningProcesses;

public class WiredWriteEEPROM : ICommissioningProcess
{
    private readonly SerialNumber deviceID;

    private readonly IIrbConnection connection;
    private readonly byte[] writeData;
    private readonly byte bootVersion;
    private readonly uint pageSize;


    private readonly int messageDelay;
    /// <summary>
    /// Shared mutable cursor: WriteBlock moves CurrAddr forward past the bytes it sends. PriorAddr
    /// keeps the page start, so the caller can rewind after a failure and the error messages can
    /// name the page.
    /// </summary>
    private class AddressObject
    {
        public uint CurrAddr;
        public uint PriorAddr;
        public AddressObject(uint currAddr, uint priorAddr)
        {
            this.CurrAddr = currAddr;
            this.PriorAddr = priorAddr;
        }
    }
    public WiredWriteEEPROM(
        SerialNumber deviceID,
       byte[] writeData,
        byte bootVersion,
        uint pageSize,
        int messageDelay,
        IIrbConnection connection)
    {

        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
        this.writeData = writeData ?? throw new ArgumentNullException(nameof(writeData));
        this.bootVersion = bootVersion;
        this.pageSize = pageSize;
        this.messageDelay = messageDelay;
    }

    public async Task<bool> Execute(IProgress<string>? progress, CancellationToken token)
    {
        if (token.IsCancellationRequested)
        {
            return false;
        }

        progress?.Report($"[{deviceID}]: Writing EEPROM file...");
        return await WriteEEPRomBlock(progress, token);

    }

    private async Task<bool> WriteEEPRomBlock(IProgress<string>? progress, CancellationToken token)
    {
        try
        {

            AddressObject addressObject = new(0, 0);
            int retry = 0;
            // Empty data skips the loop and succeeds. A failing page restarts from PriorAddr, and
            // retry resets on each success, so a page gets four attempts; the fourth consecutive
            // failure (retry 4 > 3) ends the write.
            while (addressObject.CurrAddr < writeData.Length)
            {
                addressObject.PriorAddr = addressObject.CurrAddr;
                if (!await WriteBlock(addressObject, progress, token).ConfigureAwait(true))
                {
                    retry++;
                    addressObject.CurrAddr = addressObject.PriorAddr;
                }
                else
                {
                    retry = 0;
                }
                if (retry > 3)
                {
                    return false;
                }
            }
            // Only bootloader 0x10 gets the full read-back check, after one more messageDelay
            // pause.
            if (bootVersion == 0x10)//old boot loader allowed for speedy writing now we want to verify it
            {
                await Task.Delay(messageDelay).ConfigureAwait(true);
                if (!await new WiredVerifyEEPROM(deviceID, writeData, pageSize, messageDelay, connection).Execute(progress, token).ConfigureAwait(false))
                {
                    return false;
                }
            }
        }
        catch (ArgumentOutOfRangeException ex)
        {
            // Only ArgumentOutOfRangeException is caught here, and it is logged with its stack
            // trace rather than reported through progress.
            Logger.Log(LogType.Error, "WriteEEPROM caught: " + ex.StackTrace, null, nameof(WriteEEPRomBlock));
            return false;
        }
        return true;
    }

    private async Task<bool> WriteBlock(AddressObject addressObject, IProgress<string>? progress, CancellationToken token)
    {
        int expectedLength = 2;
        if (bootVersion < 17)
        {
            expectedLength = 1;
        }
        try
        {
            Func<IrbMessage, IrbMessage, bool> condition = (x, r) =>
                   r.IsBootLoader
                   && r.MsgDirection == IrbMsgDirection.FromDevice
                   && r.PayloadLength == expectedLength;


            byte checksum = 0x00;
            byte responseChecksum = 0x00;

            // The last page is clipped at the end of the data. With 1000 bytes, a 256-byte page
            // and CurrAddr 768, 768 + 256 exceeds 1000, so byteCount becomes 232.
            uint byteCount = pageSize;
            List<IrbMessage> irbMessages = new List<IrbMessage>();

            if (addressObject.CurrAddr + byteCount > writeData.Length)
            {
                byteCount = (uint)(writeData.Length - addressObject.CurrAddr);
            }

            progress?.Report($"[{deviceID}]: Writing block to address {addressObject.CurrAddr}...");
            // Waits messageDelay before each page, then sets the device address; the result of
            // WiredSetAddress is not checked here.
            await Task.Delay(messageDelay).ConfigureAwait(true);
            await new WiredSetAddress(deviceID, addressObject.CurrAddr, connection).Execute(null, token).ConfigureAwait(false);
            // The header holds BlockLoad, the page length as a big-endian 16-bit value, then the
            // EEPROM selector.
            IrbMessageBuilder msgBldr = IrbMessageBuilder.CreateBootLoaderMsg();
            msgBldr.Payload.Add((byte)EepromBootLoadCmdEnum.BlockLoad);
            msgBldr.Payload.Add((byte)((byteCount >> 8) & 0x00ff));
            msgBldr.Payload.Add((byte)((byteCount) & 0x00ff));
            msgBldr.Payload.Add((byte)MemoryEnum.EEProm);//'E' write eeprom
            irbMessages.Add(msgBldr.ToMessage());
            // Splits the page into messages of up to 32 bytes and XORs each byte into checksum;
            // 232 bytes give seven 32-byte messages and one of 8. CurrAddr advances as bytes are
            // queued, before any reply arrives, which is why the caller rewinds on failure.
            while (byteCount > 0)
            {
                msgBldr = IrbMessageBuilder.CreateBootLoaderMsg();
                int count = 0;
                while (byteCount > 0 && count < 32)
                {
                    msgBldr.Payload.Add(writeData[addressObject.CurrAddr]);
                    checksum ^= writeData[addressObject.CurrAddr];
                    count++;
                    byteCount--;
                    addressObject.CurrAddr++;

                }
                irbMessages.Add(msgBldr.ToMessage());
            }
            // Uses the first reply that passes condition, which ignores its first argument; if no
            // reply passes, the page fails.
            var bootLoadResponse = (await connection.SendBootloadRequestMultiple(irbMessages, 5000, condition, token, null))
                .FirstOrDefault(x => condition(msgBldr.ToMessage(), x));
            if (bootLoadResponse == null)
            {
                return false;
            }
            // A reply longer than one byte carries the device checksum in its second byte.
            // Bootloaders below 17 are accepted on any matching reply, without comparing it.
            if (bootLoadResponse.PayloadLength > 1)
            {
                responseChecksum = bootLoadResponse.Payload[1];
            }
            if (bootVersion >= 17)
            {
                if (checksum != responseChecksum)
                {
                    progress?.Report($"[{deviceID}]: Failed writing block to {addressObject.PriorAddr}. " +
                                     $"Checksum [device={responseChecksum} file= {checksum}]...");
                    return false;
                }
            }
        }
        catch (Exception)
        {
            // Any exception fails the page, and the failure is reported against the page's start
            // address.
            progress?.Report($"[{deviceID}]: Failed writing block to address {addressObject.PriorAddr}...");
            return false;

        }
        return true;
    }
}
