using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Domain.Components.RoomComponents;
using GARRIVAN.Irb;
using System;
using System.Linq;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Figures out what our level and ft is in each scene for a profile.
    /// </summary>
    public class ParseControllerSceneTable : IIrbParser
    {
        private readonly Device device;

        public ParseControllerSceneTable(Device device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
        }

        public bool Parse(IrbMessage message, IProgress<string>? progress)
        {
            // At least 12 bytes are needed, and index 4 holds a count that can need more bytes; a
            // count of 4 reads up to index 12, so the full length is checked once the count is read.
            if (message == IrbMessage.NullMessage || message.PayloadLength < 12)
            {
                return false;
            }

            var load = device.GetComponents<WiredLoad>().First(l => l.ChannelID == message.Payload[1]);
            // The echoed zero-based start is turned into a one-based scene id, so start 4 means
            // scenes 5 to 8.
            var startSceneId = (byte)(message.Payload[3] + 1); // 0 based here
            var number = message.Payload[4];
            if (message.PayloadLength < 5 + number * 2)
            {
                return false;
            }

            var incomingProfileId = (byte)(message.Payload[2] + 1); // 0 based here
            // This throws if the room has no profile with the echoed id.
            var profile = device.Room.GetComponents<Profile>().First(p => p.Id == incomingProfileId);

            for (byte i = 0; i < number; i++)
            {
                byte sceneId = (byte)(startSceneId + i);
                // AddLoad is applied to every scene in the reply, so after a table read the load
                // belongs to all of these scenes until the follow bits remove it.
                var loadScene = profile.Scenes.Where(s => s.Id == sceneId).First().AddLoad(load);

                loadScene.Level = message.Payload[5 + i * 2];
                loadScene.FadeTime = message.Payload[6 + i * 2];
            }

            return true;
        }
    }
}
