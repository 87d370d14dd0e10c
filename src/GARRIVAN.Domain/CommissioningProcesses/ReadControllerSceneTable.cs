/*
 * Reads one load's level and fade time for each scene out of a controller and writes them into the
 * room's profiles through ParseControllerSceneTable. Execute picks the profiles: only the room's
 * active profile when partition support is off, otherwise every profile in the room. DoRead then
 * asks for one profile's 16 scenes in four requests of four scenes each and checks each reply
 * before parsing it. Failures are collected instead of returned early, so every bank and profile
 * is still tried, and the result is true only when every read succeeded.
 */
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Domain.Components.RoomComponents;
using GARRIVAN.Irb;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// This class reads the scene tables out of a controller for a single load.
    /// </summary>
    public class ReadControllerSceneTable : ICommissioningProcess
    {
        private readonly WiredLoad load;
        private readonly Device device;
        private readonly IIrbConnection connection;
        private readonly uint source;

        public ReadControllerSceneTable(Device device, WiredLoad load, IIrbConnection connection, uint sourceSerialNumber = 4294906129u)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.load = load ?? throw new ArgumentNullException(nameof(load));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.source = sourceSerialNumber;
        }

        public async Task<bool> Execute(IProgress<string>? progress, CancellationToken token)
        {
            // With partition support on and no profiles in the room, this list stays empty and All
            // returns true.
            var res = new List<bool>();

            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new TaskCanceledException();
            }

            // in a controller, each profile has scenes with levels and ft, most profiles not used here so we have to specify which profile to read
            if (!device.Room.IsPartitionSupportEnabled)
            { // if partitions is not supported, the profile doesn't matter.
                //  pretending the first profile works is ok in this case.
                res.Add(await DoRead(progress, device.Room.GetActiveProfile(), token));
            }
            else
            {
                foreach (var profile in device.Room.GetComponents<Profile>())
                {
                    res.Add(await DoRead(progress, profile, token));
                }

            }
            return res.All(r => r);
        }

        private async Task<bool> DoRead(IProgress<string>? progress, Profile profile, CancellationToken token)
        {
            if (device.Room.IsPartitionSupportEnabled)
            {
                progress?.Report(ProgressMessage.Reading(IrbSFC.ControllerSceneTable, device, $"Load {load.LoadIdDisplay}, Profile {profile.Id}"));
            }
            else
            {
                progress?.Report(ProgressMessage.Reading(IrbSFC.ControllerSceneTable, device, $"Load {load.LoadIdDisplay}"));
            }

            var res = new List<bool>();
            // sceneBank is the zero-based first scene, taking the values 0, 4, 8 and 12. The
            // parser adds one, so bank 8 fills scene ids 9 to 12.
            for (byte sceneBank = 0; sceneBank < 16; sceneBank += 4)
            {
                var builder = new IrbMessageBuilder(source, ((IIrbDeviceIdentity)device.Identity).SerialNumber, IrbFunctionCodeEnum.READ, IrbSFC.ControllerSceneTable);
                builder.Payload.Add(load.ChannelID);
                builder.Payload.Add((byte)(profile.Id - 1)); // they're actually 0 based indexes here
                builder.Payload.Add(sceneBank);
                builder.Payload.Add(4); // get 4 of them
                var response = await connection.SendRequest(builder.ToMessage(), token);

                // A null or short reply counts as a failure with no progress message. The parser
                // checks the length again once it has read the count.
                if (response == IrbMessage.NullMessage || response.PayloadLength < 12)
                {
                    res.Add(false);
                }
                // verify the response is correct type
                else if ((byte)(response.Payload[2] + 1) != profile.Id)
                {
                    res.Add(false);
                }
                else if (response.Payload[1] != load.ChannelID)
                {
                    res.Add(false);
                }
                else
                {

                    var result = new ParseControllerSceneTable(device).Parse(response, progress);
                    if (!result)
                    {
                        // The message shows the zero-based bank range, for example Scenes 8-11 for
                        // scene ids 9 to 12.
                        progress?.Report(ProgressMessage.FailedReading(IrbSFC.ControllerSceneTable, device, $"[Profile {profile.Id}, Scenes {sceneBank}-{sceneBank + 3}]"));
                    }
                    res.Add(result);
                }
            }

            return res.All(r => r);
        }

        public override string ToString()
        {
            return $"Read Controller Scene Table Load {load.LoadIdDisplay}";
        }

    }
}
