using GARRIVAN.Domain;
using GARRIVAN.Domain.CommissioningProcesses;
using GARRIVAN.Domain.CommissioningProcesses.Wireless;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.LMBRAPI;
using GARRIVAN.Tests.Gateway;
using StandInServers;
using Xunit;

namespace GARRIVAN.Tests.Processes;

// The gateway processes run through LmbrApiConsumer to the stand-in gateway; each test starts its own.
public class GatewayProcessTests
{
    sealed class Lines : IProgress<string>
    {
        public readonly List<string> All = new();
        public void Report(string value) => All.Add(value);
    }

    static Project NewProject() => new(Domain.DLMdbTests.NewProject(out _));

    [Fact]
    public async Task ScenesGoToTheGatewayAndComeBack()
    {
        using var gateway = new GatewayFixture();
        var api = gateway.Consumer();
        var progress = new Lines();
        var project = NewProject();
        var lobby = project.RootFolder.AddWirelessScene(new Scene { link_id = 20, name = "Lobby on", active = 1 });
        project.RootFolder.AddWirelessScene(new Scene { link_id = 21, name = "Lobby off" });

        Assert.True(await new SendScenes(project, api).Execute(progress, default));
        var remote = (await api.GetScenes()).data.ToList();
        Assert.Equal(new[] { "Lobby off", "Lobby on" }, remote.Select(s => s.name).OrderBy(n => n));
        Assert.Equal(remote.Single(s => s.link_id == 20).id, lobby.ID);

        // One scene renamed locally goes out alone as an update.
        lobby.Name = "Lobby evening";
        Assert.True(await new SendScene(lobby, null, api).Execute(progress, default));
        Assert.Equal("Lobby evening", (await api.GetScenes()).data.Single(s => s.link_id == 20).name);

        // A second project reads them; the location the gateway names is unknown there, so they land in the root folder.
        await api.PatchScene(new Scene { id = lobby.ID, link_id = 20, name = "Lobby evening", location_id = "loc-9", active = 1, hidden = 1, display_index = 2 });
        var other = NewProject();
        Assert.True(await new ReadScenes(other, api).Execute(progress, default));
        Assert.Equal(new[] { "Lobby evening", "Lobby off" }, other.GetAllWirelessScenes().Select(s => s.Name).OrderBy(n => n));
        Assert.All(other.GetAllWirelessScenes(), s => Assert.Equal(other.RootFolder, s.Folder));
        Assert.Contains("[Lobby evening]: Scene is missing location. Putting scene in root folder.", progress.All);
        var read = other.GetAllWirelessScenes().ToList();
        Assert.Equal((1, 2), (read.Single(s => s.LinkID == 20).Hidden, read.Single(s => s.LinkID == 20).DisplayIndex));

        // Read again, the scenes stay where they are, in the same rows.
        Assert.True(await new ReadScenes(other, api).Execute(progress, default));
        Assert.Equal(read, other.GetAllWirelessScenes());
        Assert.DoesNotContain(progress.All, p => p.Contains("Moving to folder"));

        // A reserved link id is refused before anything is sent.
        var reserved = project.RootFolder.AddWirelessScene(new Scene { link_id = 4, name = "Reboot" });
        Assert.Throws<ArgumentException>(() => new SendScene(reserved, null, api));

        // A scene deleted here and replaced by a new one on its link id: the old one goes, the new one is created.
        var old = (await api.PostScene(new Scene { link_id = 22, name = "Corridor" })).data;
        var deleted = project.Db.DeletedUUIDs.NewDeletedUUIDsRow();
        deleted.UUID = old.id;
        project.Db.DeletedUUIDs.Rows.Add(deleted);
        var corridor = project.RootFolder.AddWirelessScene(new Scene { link_id = 22, name = "Corridor late" });
        Assert.True(await new SendScenes(project, api).Execute(progress, default));
        Assert.Equal(corridor.ID, (await api.GetScenes()).data.Single(s => s.link_id == 22).id);
    }

    [Fact]
    public async Task WirelessHolidaysReplaceTheGatewaysOwn()
    {
        using var gateway = new GatewayFixture();
        var api = gateway.Consumer();
        var manager = new GARRIVAN.Schedules.Holiday.HolidayManager();
        var stale = await manager.SendHoliday(api, new GARRIVAN.Schedules.Holiday.Holiday(-1, "Old picnic", GARRIVAN.Schedules.Enums.HolidayEnum.CustomDate, GARRIVAN.Schedules.Enums.OrdinalEnum.NonOrdinal, 1, 6, 0, true));
        var project = NewProject();
        void Add(string name, byte type, byte day, int month, int? id)
        {
            var row = project.Db.WirelessHoliday.NewWirelessHolidayRow();
            row.Name = name;
            row.Type = type;
            row.Day = day;
            row.Month = month;
            if (id != null) row.ID = id.Value;
            project.Db.WirelessHoliday.Rows.Add(row);
        }
        Add("Founders Day", 253, 14, 3, null);
        Add("Independence Day", 5, 0, 7, 5);

        Assert.True(await new SendWirelessHolidays(project, api).Execute(new Lines(), default));
        var custom = (await manager.GetCustomHolidays(api)).ToList();
        Assert.Equal("Founders Day", custom.Single().Name);
        Assert.Equal(custom.Single().ID, project.WirelessHolidays.First().ID);
        Assert.DoesNotContain(custom, h => h.ID == stale.ID);
        var defaults = (await manager.GetDefaultHolidays(api)).ToList();
        Assert.Equal(new[] { 5 }, defaults.Where(h => h.IsEnabled).Select(h => h.ID));
    }

    [Fact]
    public async Task BridgeJoinsAndLeavesAMultiNetwork()
    {
        using var primaryGateway = new GatewayFixture();
        var childFile = Path.GetTempFileName();
        var switches = new[] { "fd43::212:4b00:43:1", "fd43::212:4b00:43:2" };
        File.WriteAllText(childFile, "{ \"id\": \"LMBR-0043\", \"mac\": \"00:12:4B:00:00:00:00:43\", \"version\": \"4.1.0\", \"devices\": ["
            + string.Join(",", switches.Select(ip => $"{{ \"id\": \"{ip}\", \"name\": \"Switch\", \"part_type\": \"W-LMSW-605\" }}")) + "] }");
        var childServer = GatewayServer.Start(0, childFile);
        try
        {
            var primary = primaryGateway.Consumer();
            var child = new LmbrApiConsumer($"127.0.0.1:{childServer.Port}", primaryGateway.Certificates);
            await child.SendPanParameters(new WebApiPan { profile_name = "LMBR-0043", channel = 15, pan_id = 0x43, netkey = "00112233445566778899AABBCCDDEEFF" });
            var db = Domain.DLMdbTests.NewProject(out _);
            var project = new Project(db);
            var room = new Area(project, db.Area[0]).AddRoom("Lobby");
            Device Wireless(string ipv6)
            {
                var device = room.AddDevice(GARRIVAN.DeviceTypes.Enums.DeviceTypeEnum.W_LMSW_605, false);
                ((IWirelessDeviceIdentity)device.Identity).IPv6Address = ipv6;
                return device;
            }
            var childNetwork = project.AddWirelessNetwork("LMBR-0043");
            var primaryNetwork = project.AddWirelessNetwork("LMBR-0042");
            var progress = new Lines();

            // Not a child yet: removal finds nothing to do.
            Assert.False(await new RemoveLMBRFromMultiNetwork(childNetwork, child, primary).Execute(progress, default));

            // The child's two switches take the primary network's prefix; their rows follow by MAC.
            var devices = switches.Select(Wireless).ToList();
            Assert.True(await new RejoinMultiNetwork(childNetwork, primaryNetwork, true, devices, child, primary).Execute(progress, default));
            var rejoined = (await child.GetAllDevices()).Select(d => d.id).ToList();
            Assert.Equal(rejoined, devices.Select(d => ((IWirelessDeviceIdentity)d.Identity).IPv6Address));
            Assert.Equal(switches.Select(ip => ip.ConvertIPv6ToCloudMAC()), rejoined.Select(ip => ip.ConvertIPv6ToCloudMAC()));
            Assert.DoesNotContain(rejoined, ip => ip.StartsWith("fd43:"));
            Assert.True(await primary.GetIsChild("LMBR-0043"));
            Assert.True(await child.GetIsChild("LMBR-0043"));
            Assert.Equal(15, (await primary.GetAllPans())["LMBR-0043"].channel);

            Assert.True(await new RemoveLMBRFromMultiNetwork(childNetwork, child, primary).Execute(progress, default));
            Assert.False(await primary.GetIsChild("LMBR-0043"));
            Assert.False(await child.GetIsChild("LMBR-0043"));
            Assert.False((await primary.GetAllPans()).ContainsKey("LMBR-0043"));
        }
        finally
        {
            childServer.Stop();
            File.Delete(childFile);
        }
    }
}
