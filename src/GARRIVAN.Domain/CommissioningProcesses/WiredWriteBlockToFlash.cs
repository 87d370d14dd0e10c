/*
 * Writes one block of bytes to a device's memory over the wired bootloader link, and treats a
 * block of only 0xFF bytes as nothing to write. Execute picks the reply length that the bootloader
 * version implies and hands off to WriteBlock. WriteBlock sets the target address, sends a
 * BlockLoad header and then the data in 32-byte messages, and waits for the device's reply.
 * Bootloader version 17 and later confirm the write by matching the XOR checksum that the device
 * echoes back. Older versions instead re-set the address and read the block back through
 * WiredVerifyWriteBlock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

public class WiredWriteBlockToFlash : ICommissioningProcess
{
    private readonly byte[] block;
    private readonly SerialNumber deviceID;

    private readonly IIrbConnection connection;
    private readonly byte bootVersion;
    private uint address;
    /// <summary>
    /// Set from the second byte of a two-byte reply, and compared with the local checksum on
    /// bootloader 17 and later.
    /// </summary>
    private byte responseChecksum;
    private MemoryEnum memory;

    public WiredWriteBlockToFlash(
        SerialNumber deviceID,
        uint address,
        byte[] block,
        byte bootVersion,
        MemoryEnum memory,
        IIrbConnection connection)
    {

        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));

        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
        this.address = address;
        this.bootVersion = bootVersion;
        this.block = block ?? throw new ArgumentNullException(nameof(block));
        this.memory = memory;
        responseChecksum = 0x00;
    }

    public async Task<bool> Execute(IProgress<string>? progress, CancellationToken token)
    {
        if (token.IsCancellationRequested) return false;
        progress?.Report($"[{deviceID}]: Writing block to {address}...");
        // Bootloaders below 17 answer BlockLoad with a one-byte payload; later ones send two
        // bytes, the second being their checksum of the data.
        int expectedLength = 2;
        if (bootVersion < 17)
        {
            expectedLength = 1;
        }
        // An all-0xFF block is reported as written without contacting the device. An empty block
        // also ends here, since the loop never runs and isErase stays true.
        bool isErase = true;
        for (int i = 0; i < block.Length; i++)
        {
            if (255 != block[i])
            {
                isErase = false;
                break;
            }

        }
        if (isErase) return true;
        return await WriteBlock(progress, token, expectedLength);
    }

    private async Task<bool> WriteBlock(IProgress<string>? progress, CancellationToken token, int expectedLength)
    {
        bool didSucceed;
        try
        {
            List<IrbMessage> irbMessages = new();
            Func<IrbMessage, IrbMessage, bool> condition = (x, response) =>
                response.IsBootLoader
                && response.MsgDirection == IrbMsgDirection.FromDevice
                && response.PayloadLength == expectedLength;

            didSucceed = await new WiredSetAddress(deviceID, address, connection).Execute(null, token).ConfigureAwait(false);

            if (!didSucceed)
            {
                progress?.Report($"[{deviceID}]: Failed setting address {address}...");
                return false;
            }

            // The header holds BlockLoad, the block length as a big-endian 16-bit value, then the
            // memory selector; for example, a 300-byte block gives the length bytes 0x01 and 0x2C.
            IrbMessageBuilder msgBldr = IrbMessageBuilder.CreateBootLoaderMsg();
            msgBldr.Payload.Add((byte)EepromBootLoadCmdEnum.BlockLoad);
            msgBldr.Payload.Add((byte)((block.Length >> 8) & 0x00ff));
            msgBldr.Payload.Add((byte)((block.Length) & 0x00ff));
            msgBldr.Payload.Add((byte)memory);
            irbMessages.Add(msgBldr.ToMessage());

            msgBldr = IrbMessageBuilder.CreateBootLoaderMsg();
            // Bytes are packed 32 per message while a running XOR builds the checksum. On the 33rd
            // byte the full message is queued and a new one starts with that byte, so 70 bytes
            // become messages of 32, 32 and 6, and the last one is queued after the loop.
            int count = 0;
            byte checksum = 0x00;
            for (int i = 0; i < block.Length; i++)
            {
                if (count < 32)
                {
                    msgBldr.Payload.Add(block[i]);
                    checksum ^= block[i];
                }
                else
                {
                    irbMessages.Add(msgBldr.ToMessage());
                    count = 0;
                    msgBldr = IrbMessageBuilder.CreateBootLoaderMsg();
                    msgBldr.Payload.Add(block[i]);
                    checksum ^= block[i];
                }
                count++;
            }

            irbMessages.Add(msgBldr.ToMessage());
            // The shim cancels messageTokenSource once the connection reports a message through
            // it; that token, not the caller's token, is the one passed to
            // SendBootloadRequestMultiple.
            CancellationTokenSource messageTokenSource = new CancellationTokenSource();
            Progress<IrbMessage> progressShim = new(x =>
            {
                messageTokenSource.Cancel();
            });
            // From version 17, a reply matches only if its second byte equals the local checksum,
            // or if it is a five-byte payload reading "Error". Because && binds tighter than ||,
            // that second alternative skips the bootloader and direction tests.
            if (bootVersion >= 17)
            {
                condition = (x, response) =>
     response.IsBootLoader
         && response.MsgDirection == IrbMsgDirection.FromDevice
         && response.PayloadLength == 2
         && response.Payload[1] == checksum
      || response.PayloadLength == 5
      && System.Text.Encoding.ASCII.GetString(response.Payload.ToArray()).CompareTo("Error") == 0;

            }
            if (token.IsCancellationRequested) return false;
            var bootLoadResponse = (await connection.SendBootloadRequestMultiple(irbMessages, 10000, condition, messageTokenSource.Token, progressShim)).ToList().FirstOrDefault();

            // A five-byte reply is the device's "Error" report. A null reply sends wake-up bytes
            // before failing, while IrbMessage.NullMessage falls through to the checks below.
            if (bootLoadResponse != null && bootLoadResponse != IrbMessage.NullMessage)
            {
                if (bootLoadResponse.PayloadLength == 2)
                {
                    responseChecksum = bootLoadResponse.Payload[1];
                }
                else if (bootLoadResponse.PayloadLength == 5)
                {
                    progress?.Report($"[{deviceID}]: Failed writing block to {address} device reported write failure...");
                    return false;
                }
            }
            else if (bootLoadResponse == null)
            {

                await new WiredSendWakeupBytes(connection).Execute(null, token);
                progress?.Report($"[{deviceID}]: Failed writing block to {address}...");
                return false;
            }


            if (bootVersion >= 17)
            {
                if (bootLoadResponse != IrbMessage.NullMessage && checksum == responseChecksum)
                {
                    return true;
                }
                progress?.Report($"[{deviceID}]: Failed WriteBlockToFlash checksum device={responseChecksum} file= {checksum}...");
                return false;
            }
            // Older bootloaders echo no checksum, so the address is re-set with up to three
            // attempts and the block is then read back through WiredVerifyWriteBlock.
            didSucceed = false;
            for (int i = 0; i < 3; i++)
            {
                didSucceed = await new WiredSetAddress(deviceID, address, connection)
                                .Execute(null, token).ConfigureAwait(false);
                if (didSucceed)
                {
                    break;
                }

            }

            if (didSucceed)
            {
                didSucceed = await new WiredVerifyWriteBlock(deviceID, block, memory, connection)
                            .Execute(null, token).ConfigureAwait(false);

                if (didSucceed)
                {
                    return true;
                }

            }
            progress?.Report($"[{deviceID}]: Failed verifying block at {address}......");
        }
        catch (Exception ex)
        {
            progress?.Report($"[{deviceID}]: Error writing block to {address} {ex.Message}...");
            return false;
        }
        return false;


    }
}
