using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// This class commissions the wireless bridge to be secured to the site.
    /// </summary>
    public class SendCryptoParams : ICommissioningProcess
    {
        /// <summary>
        /// This is the bridge we are commissioning.
        /// </summary>
        private Device device;
        /// <summary>
        /// This part is especially noteable because it means we hold this connection open for the entire process.
        /// </summary>
        private IIrbConnection connection;

        /// <summary>
        /// Contains the site id of the site we are commissioning in.
        /// </summary>
        private uint siteId;

        /// <summary>
        /// Contains the access key we are writing to the device.
        /// </summary>
        private byte[] accessKey;

        private readonly uint source;

        /// <param name="device">Which device to write this data to, must be a wireless bridge</param>
        /// <param name="accessKey">What to insert into the access_dev.txt file</param>
        /// <param name="irbConnection">The connection to talk through.</param>
        public SendCryptoParams(Device device, byte[] accessKey, IIrbConnection irbConnection, uint sourceSerialNumber = 4294906129u)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            // Only devices that have a SixLoWPANBridge component are accepted, and Execute later
            // casts the first of them.
            if (!device.GetComponents<SixLoWPANBridge>().Any())
            {
                throw new ArgumentException("Can only send crypto params to wireless bridge", nameof(device));
            }

            this.connection = irbConnection ?? throw new ArgumentNullException(nameof(irbConnection));
            this.accessKey = accessKey ?? throw new ArgumentNullException(nameof(accessKey));
            // The key must be exactly 32 bytes, because it goes out as two 16-byte halves under
            // sub-codes 12 and 13.
            if (accessKey.Length != 32)
            {
                throw new ArgumentException("Invalid access key, size should be 32 bytes");
            }

            // A blank or missing site id is rejected here, before ConvertSiteIdToInt can throw on
            // its length.
            var siteIdString = device.project?.Site?.Id;
            if (string.IsNullOrWhiteSpace(siteIdString))
            {
                throw new ArgumentException("Can only send crypto params in a cloud site");
            }
            this.siteId = ConvertSiteIdToInt(siteIdString);

            this.source = sourceSerialNumber;
        }

        public async Task<bool> Execute(IProgress<string>? progress, CancellationToken token)
        {
            // Send the three messages we need to write this thing.
            if (!await SendAccessKeyPartA(progress, token))
            {
                return false;
            }

            if (!await SendAccessKeyPartB(progress, token))
            {
                return false;
            }

            if (!await SendSiteId(progress, token))
            {
                return false;
            }

            // change our security status to be reporting through Enlighted, or at least pretending to be now.
            device.GetComponents<SixLoWPANBridge>().First().SecuredToSite = SixLoWPANBridgeSecurityState.Secured;

            return true;
        }

        private async Task<bool> SendSiteId(IProgress<string>? progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new TaskCanceledException();
            }

            progress?.Report(ProgressMessage.Sending(IrbSFC.CryptoData, device, "Site Id"));
            var sendMessage = new IrbMessageBuilder(source, ((IIrbDeviceIdentity)device.Identity).SerialNumber, IrbFunctionCodeEnum.WRITE, IrbSFC.CryptoData);

            // Sub-code 14 comes first, then the site id as 4 bytes; a six-character base-36 value
            // can go up to 36^6 - 1, which is 2,176,782,335, so it fits in a uint.
            sendMessage.Payload.Add(14);
            sendMessage.Payload.AddRange(IrbArray.ToBytes(siteId, 4));

            return await connection.SendWaitForAck(sendMessage.ToMessage(), token);
        }

        private async Task<bool> SendAccessKeyPartA(IProgress<string>? progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new TaskCanceledException();
            }

            progress?.Report(ProgressMessage.Sending(IrbSFC.CryptoData, device, "Access Key part A"));
            var sendMessage = new IrbMessageBuilder(source, ((IIrbDeviceIdentity)device.Identity).SerialNumber, IrbFunctionCodeEnum.WRITE, IrbSFC.CryptoData);

            sendMessage.Payload.Add(12);
            // Key bytes 0 to 15 go in this message and bytes 16 to 31 in part B.
            sendMessage.Payload.AddRange(accessKey.Take(16).ToArray());

            return await connection.SendWaitForAck(sendMessage.ToMessage(), token);
        }

        private async Task<bool> SendAccessKeyPartB(IProgress<string>? progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new TaskCanceledException();
            }

            progress?.Report(ProgressMessage.Sending(IrbSFC.CryptoData, device, "Access Key part B"));
            var sendMessage = new IrbMessageBuilder(source, ((IIrbDeviceIdentity)device.Identity).SerialNumber, IrbFunctionCodeEnum.WRITE, IrbSFC.CryptoData);

            sendMessage.Payload.Add(13);
            sendMessage.Payload.AddRange(accessKey.Skip(16).ToArray());

            return await connection.SendWaitForAck(sendMessage.ToMessage(), token);
        }

        /// <summary>
        /// This reads a 6-character base-36 string without regard to case, with the most
        /// significant character first; for example "00000Z" gives 35 and "000010" gives 36.
        /// </summary>
        public static uint ConvertSiteIdToInt(string siteId)
        {
            if (siteId.Length != 6)
            {
                throw new ArgumentException($"Invalid siteId: {siteId}");
            }

            uint val = 0;
            for (int i = 0; i < siteId.Length; i++)
            {
                char c = char.ToUpper(siteId[i]);
                uint value;
                if ('0' <= c && c <= '9')
                {
                    value = (uint)c - '0';
                }
                else if ('A' <= c && c <= 'Z')
                {
                    // Letters A to Z stand for 10 to 35.
                    value = 10 + (uint)c - 'A';
                }
                else
                {
                    throw new ArgumentException($"Invalid siteid: {siteId}");
                }

                // Math.Pow returns a double, but every power up to 36^5 is exactly representable,
                // so the cast loses nothing.
                uint exponent = (uint)Math.Pow(36, siteId.Length - i - 1);
                val += value * exponent;
            }
            return val;
        }
    }
}
