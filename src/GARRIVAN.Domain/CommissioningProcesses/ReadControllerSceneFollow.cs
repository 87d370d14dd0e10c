/*
 * Reads which scenes one load follows in every controller profile and applies each reply to the
 * room model through ParseControllerSceneFollow. Profiles are requested in four banks of four, and
 * each request carries the load's channel, a zero-based first profile and a count of 4. Each reply
 * must echo that channel, start and count before it is parsed. The first failed, mismatched or
 * unparsable reply ends the run with false, leaving earlier banks already applied.
 */
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// This class reads the scene follow for all 16 profiles in a controller.
    /// </summary>
    public class ReadControllerSceneFollow : ICommissioningProcess
    {
        public const byte PayloadStartField = 4;
        private readonly WiredLoad load;
        private readonly Device device;
        private readonly IIrbConnection connection;
        private readonly uint source;

        public ReadControllerSceneFollow(Device device, WiredLoad load, IIrbConnection connection, uint sourceSerialNumber = 4294906129u)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.load = load ?? throw new ArgumentNullException(nameof(load));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.source = sourceSerialNumber;
        }

        public async Task<bool> Execute(IProgress<string>? progress, CancellationToken token)
        {
            // Cancellation is checked only here; after this the token is only passed to each
            // SendRequest call.
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new TaskCanceledException();
            }

            progress?.Report(ProgressMessage.Reading(IrbSFC.ControllerSceneFollow, device));

            // we can only get 4 profiles at a time, so get all of them starting at each profile in the device.
            for (byte profileBankStartId = 1; profileBankStartId < 16; profileBankStartId += 4)
            {
                // profileBankStartId takes 1, 5, 9 and 13, so the four requests start at indexes
                // 0, 4, 8 and 12 and together cover profile ids 1 to 16.
                var builder = new IrbMessageBuilder(source, ((IIrbDeviceIdentity)device.Identity).SerialNumber, IrbFunctionCodeEnum.READ, IrbSFC.ControllerSceneFollow);
                builder.Payload.Add(load.ChannelID);
                builder.Payload.Add((byte)(profileBankStartId - 1)); // they're actually 0 based indexes here
                builder.Payload.Add(4); // get 4 of them
                var response = await connection.SendRequest(builder.ToMessage(), token);

                if (response == IrbMessage.NullMessage || response.PayloadLength < 4)
                {
                    return false;
                }

                // verify we aren't parsing someone else's response
                if (response.Payload[1] != load.ChannelID)
                {
                    return false;
                }

                // Checked before parsing because the parser uses the reply's own start and count,
                // not the ones requested.
                if (response.Payload[2] != (profileBankStartId - 1) || response.Payload[3] != 4)
                {
                    return false;
                }

                if (!new ParseControllerSceneFollow(device).Parse(response, progress))
                {
                    return false;
                }
            }

            return true;
        }

        public override string ToString()
        {
            return $"Read Controller Scene Follow Load {load.LoadIdDisplay}";
        }
    }
}
