/*
 * Applies a controller's scene-follow reply for one load to the room model. The reply gives the
 * load's channel, a zero-based first profile and a profile count, then two bytes per profile whose
 * bits mark the 16 scenes the load follows. A clear bit removes the load from that scene, and a
 * set bit leaves membership as it is, so this parse only takes loads out of scenes.
 */
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Domain.Components.RoomComponents;
using GARRIVAN.Irb;
using System;
using System.Collections;
using System.Linq;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Figures out what scenes a given load belongs to
    /// </summary>
    public class ParseControllerSceneFollow : IIrbParser
    {
        private readonly Device device;

        public ParseControllerSceneFollow(Device device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
        }

        public bool Parse(IrbMessage message, IProgress<string>? progress)
        {
            if (message == IrbMessage.NullMessage || message.PayloadLength < 4)
            {
                return false;
            }


            // Throws if the device has no wired load on the reply's channel.
            var load = device.GetComponents<WiredLoad>().First(l => l.ChannelID == message.Payload[1]);

            var payload = new byte[2];
            var offset = (byte)message.Payload[2];
            var loopsAs = offset + message.Payload[3];
            if (message.PayloadLength < 4 + message.Payload[3] * 2)
            {
                return false;
            }
            for (byte profileId = offset; profileId < loopsAs; profileId++)
            {
                // profile indexes are 0 based here
                var profile = device.Room.GetComponents<Profile>().FirstOrDefault(p => p.Id == profileId + 1);

                // since this is backwards
                payload[0] = message.Payload[4 + (profileId - offset) * 2 + 1];
                payload[1] = message.Payload[4 + (profileId - offset) * 2];
                // BitArray reads bytes least-significant bit first, so after the swap scene 1 is
                // the low bit of the pair's second byte. For example, with offset 4, profile id 6
                // uses payload bytes 6 and 7.
                var ba = new BitArray(payload);

                for (byte sceneOffset = 0; sceneOffset < 16; sceneOffset++)
                {
                    byte sceneId = (byte)(sceneOffset + 1);
                    // A profile missing from the room is skipped, but a profile that lacks a scene
                    // id from 1 to 16 makes First throw.
                    if (!ba[sceneOffset] && profile != null)
                    {
                        profile.Scenes.First(s => s.Id == sceneId).RemoveLoad(load);
                    }
                }
            }

            return true;
        }
    }
}
