/*
 * Reads the daylighting event parameters from one device over an IRB connection and stores them on
 * its Daylighting and Daylighting600 components. ReadDaylightingEventParams600 checks that both
 * components exist, then Execute sends an IdentifyRead request for the DaylightingEventParams600
 * sub-function. It hands the reply to ParseDaylightingEventParams600, which writes the primary
 * thresholds to Daylighting and the secondary ones to Daylighting600.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class ReadDaylightingEventParams600 : ICommissioningProcess
    {
        private readonly Device device;
        private readonly IIrbConnection connection;
        private readonly uint source;

        /// <summary>
        /// Fails fast when either component is absent, so that the First() calls in the parser
        /// cannot throw InvalidOperationException later.
        /// </summary>
        public ReadDaylightingEventParams600(Device device, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111u)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));

            // check if components are present
            if (!device.GetComponents<Daylighting>().Any())
                throw new ArgumentException($"{nameof(Daylighting)} component is missing");

            if (!device.GetComponents<Daylighting600>().Any())
                throw new ArgumentException($"{nameof(Daylighting600)} component is missing");

            this.source = sourceSerialNumber;
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            // Cancellation is checked only here, before the request is built; after that the token
            // is only passed on to SendRequest.
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new TaskCanceledException();
            }
            // The device identity must implement IIrbDeviceIdentity; otherwise the as cast yields
            // null and reading SerialNumber throws NullReferenceException.
            var builder = new IrbMessageBuilder(source,
                (device.Identity as IIrbDeviceIdentity).SerialNumber,
                IrbFunctionCodeEnum.IdentifyRead,
                IrbSFC.DaylightingEventParams600);

            progress?.Report(ProgressMessage.Reading(IrbSFC.DaylightingEventParams600, device));
            var message = await connection.SendRequest(builder.ToMessage(), token);
            return new ParseDaylightingEventParams600(device).Parse(message, progress);
        }
    }

    public class ParseDaylightingEventParams600 : IIrbParser
    {
        private readonly Device device;

        public ParseDaylightingEventParams600(Device device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
        }

        public bool Parse(IrbMessage message, IProgress<string> progress)
        {
            // Fields run up to payload index 10, so 11 bytes is the minimum; a shorter reply
            // returns false and leaves both components unchanged.
            if (message.PayloadLength < 11)
                return false;

            var daylighting = device.GetComponents<Daylighting>().First();
            var daylighting600 = device.GetComponents<Daylighting600>().First();

            // Each two-byte value takes two indices (1-2, 3-4, 5-6 and 8-9), with single bytes at
            // 7 and 10.
            var ambUpdateTime = IrbArray.BytesToUShort(message, 1);
            var daylightingUpdateTime = IrbArray.BytesToUShort(message, 3);
            daylighting.MinimumCOVUpdateX10 = IrbArray.BytesToUShort(message, 5);
            daylighting.MinimumTimeUpdate = message.Payload[7];
            daylighting600.MinimumCOVUpdateX10Secondary = IrbArray.BytesToUShort(message, 8);
            daylighting600.MinimumTimeUpdateSecondary = message.Payload[10];
            return true;
        }
    }
}
