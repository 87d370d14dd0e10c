using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Domain.Components.RoomComponents;
using GARRIVAN.Irb;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class SendControllerSceneTable : ICommissioningProcess
    {
        private readonly WiredLoad load; // the load we're sending
        private readonly Device device; // the device we're sending it to (always a controller)
        private readonly IIrbConnection connection;
        private readonly uint source;

        public SendControllerSceneTable(Device device, WiredLoad load, IIrbConnection connection, uint sourceSerialNumber = 4294906129u)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.load = load ?? throw new ArgumentNullException(nameof(load));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            source = sourceSerialNumber;
        }

        public async Task<bool> Execute(IProgress<string>? progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new TaskCanceledException();
            }

            // in a controller, each profile has scenes with levels and ft, so we need to write each profile individually.
            foreach (var profile in device.Room.GetComponents<Profile>())
            {
                if (device.Room.IsPartitionSupportEnabled)
                {
                    progress?.Report(ProgressMessage.Sending(IrbSFC.ControllerSceneTable, device, $"Load {load.LoadIdDisplay}, Profile {profile.Id}"));
                }
                else
                {
                    progress?.Report(ProgressMessage.Sending(IrbSFC.ControllerSceneTable, device, $"Load {load.LoadIdDisplay}"));
                }

                var msg = new IrbMessageBuilder(source, ((IIrbDeviceIdentity)device.Identity).SerialNumber, IrbFunctionCodeEnum.WRITE, IrbSFC.ControllerSceneTable);
                msg.Payload.Add(load.ChannelID);
                // Every profile in the room is sent, whether or not partitions are enabled, unlike
                // the read, which sends only one profile when they are off.
                msg.Payload.Add((byte)(profile.Id - 1)); // note: -1 is intended here, all ids are 0 based
                msg.Payload.Add(0); // will overwrite
                msg.Payload.Add(4); // number we're writing, ALWAYS 4
                // This reserves 8 bytes at indexes 4 to 11 for 4 pairs of level and fade time; the
                // same builder is reused for every bank.
                msg.Payload.AddRange(new byte[8]); // make sure we have appropriate array sizes

                // loop this until everything in this profile is written
                for (byte sceneBank = 0; sceneBank < 16; sceneBank += 4)
                {
                    // update the part of the packet we know
                    msg.Payload[3] = sceneBank;

                    for (byte i = 0; i < 4; i++)
                    {
                        byte sceneId = (byte)(sceneBank + i + 1);

                        var loadScene = profile.Scenes.Where(s => s.Id == sceneId).First().GetLoadScene(load);
                        if (loadScene != null)
                        {
                            msg.Payload[5 + i * 2] = loadScene.Level;
                            // 0xFF in the fade byte means "use the load's own fade time" and
                            // replaces the stored FadeTime.
                            msg.Payload[6 + i * 2] = loadScene.UseLoadFT ? (byte)0xff : loadScene.FadeTime;
                        }
                        else
                        {
                            // A scene that doesn't hold this load is sent with the fixed values
                            // 100 and 2.
                            msg.Payload[5 + i * 2] = 100;
                            msg.Payload[6 + i * 2] = 2;
                        }
                    }

                    // done, send this chunk
                    if (!await connection.SendWaitForAck(msg.ToMessage(), token))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public override string ToString()
        {
            return $"Send Controller Scene Table Load {load.LoadIdDisplay}";
        }
    }
}
