using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Domain.Components.RoomComponents;
using GARRIVAN.Irb;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Sends the scene follows for all profiles in a controller
    /// </summary>
    public class SendControllerSceneFollow : ICommissioningProcess
    {
        private readonly WiredLoad load;
        private readonly Room room;
        private readonly Device device;
        private readonly IIrbConnection connection;
        private readonly uint source;

        public SendControllerSceneFollow(Device device, WiredLoad load, IIrbConnection connection, uint sourceSerialNumber = 4294906129u)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.load = load ?? throw new ArgumentNullException(nameof(load));
            this.room = device.Room;
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.source = sourceSerialNumber;
        }

        public async Task<bool> Execute(IProgress<string>? progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new TaskCanceledException();
            }

            progress?.Report(ProgressMessage.Sending(IrbSFC.ControllerSceneFollow, device));

            // loop through the profile ids
            for (byte profileBankStartId = 1; profileBankStartId < 16; profileBankStartId += 4)
            {
                // A bank with no matching profiles in the room is skipped entirely, so the device
                // keeps whatever it had for those four profiles.
                bool hadProfileData = false; // there is no reason to send a packet with all 0s.

                var builder = new IrbMessageBuilder(source, ((IIrbDeviceIdentity)device.Identity).SerialNumber, IrbFunctionCodeEnum.WRITE, IrbSFC.ControllerSceneFollow);
                builder.Payload.Add(load.ChannelID);
                builder.Payload.Add((byte)(profileBankStartId - 1)); // they're actually 0 based indexes here
                builder.Payload.Add(4); // get 4 profiles
                // This reserves 8 zero bytes at indexes 4 to 11 (2 per profile) so the loop below
                // can assign by index.
                builder.Payload.AddRange(new byte[8]); // make sure we have appropriate array sizes

                // loop through the actual returned profiles
                byte currentProfileId = profileBankStartId;
                // i steps by 2 over the 8 data bytes, so currentProfileId moves to the next
                // profile on each pass, whether or not that profile exists.
                for (byte i = 0; i < 8; i += 2)
                {
                    var profile = room.GetComponents<Profile>().FirstOrDefault(p => p.Id == currentProfileId);
                    if (profile != null)
                    {
                        hadProfileData = true;
                        // build the scene array in the device datatype construct (which is backwards from "normal" direction)
                        var scenes = ScenesToFollow(profile);
                        // The device wants the high byte first, which is the reverse of how
                        // ParseControllerSceneFollow swaps the bytes on the way in.
                        builder.Payload[i + 4] = scenes[1];
                        builder.Payload[i + 5] = scenes[0];
                    }
                    else
                    {
                        builder.Payload[i + 4] = 0;
                        builder.Payload[i + 5] = 0;
                    }
                    currentProfileId++; // always increment for next time
                }

                if (hadProfileData)
                {
                    if (!await connection.SendWaitForAck(builder.ToMessage(), token))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private List<byte> ScenesToFollow(Profile profile)
        {
            // build a bit array of scenes this load belongs to
            var scenesToFollow = new BitArray(16);
            foreach (var scene in profile.Scenes)
            {
                // Scene ids are treated as running from 1 to 16, and an id outside that range
                // throws here; scenes the profile lacks stay clear.
                scenesToFollow[scene.Id - 1] = scene.IsLoadIncluded(load);
            }

            return IrbArray.ToArray(scenesToFollow, 16);
        }

        public override string ToString()
        {
            return $"Send Controller Scene Follow Load {load.LoadIdDisplay}";
        }

    }
}
