using GARRIVAN.GraphQLAPI;
using GARRIVAN.GraphQLAPI.Models;
using GARRIVAN.LMBRAPI;
using Xunit;

namespace GARRIVAN.Tests.Cloud;

/// <summary>
/// The collection shares one cloud server, and the static URLs set below apply process-wide.
/// </summary>
[Collection("cloud")]
public class CloudSyncTests(CloudFixture cloud)
{
    [Fact]
    public async Task SiteSyncKeepsNetworksDevicesScheduleAndTable()
    {
        // HorizonUrl is given without a scheme, unlike the GraphQL URL.
        CloudV2SyncConsumer.HorizonUrl = $"127.0.0.1:{cloud.Server.Port}";
        ICloudV2SyncConsumer sync = new CloudV2SyncConsumer("site-v2");
        var network = new CloudV2Network { id = "n1", name = "Floor 1", description = "east", type = 1, pan_id = 4660, channel = 15 };
        Assert.Equal("OK", (await sync.CreateNetwork(network)).meta.status);
        // Creating the same id again is refused with an error, not overwritten.
        Assert.Equal(["n1 already exists."], (await sync.CreateNetwork(network)).errors);
        network.name = "Floor one";
        Assert.Equal(network, (await sync.UpdateCloudV2Network(network)).data);
        // A value with "&" must round-trip unchanged.
        network.description = "east & west";
        Assert.Equal(network, (await sync.UpdateCloudV2Network(network)).data);
        Assert.Equal(network, (await sync.GetAllNetworks()).Single());

        var device = new CloudV2Device { id = "d1", ip_address = "fe80::211:22ff:fe33:4455", type = "LMRC-212", version = "1.2", name = "Desk", notes = "-", role = "node", location_id = "L1", network_id = "n1" };
        Assert.Equal(device, (await sync.CreateCloudV2Device(device)).data);
        device.name = "Desk lamp";
        await sync.UpdateCloudV2Device(device);
        Assert.Equal(device, (await sync.GetAllCloudV2Devices()).Single());
        Assert.Equal("OK", (await sync.DeleteCloudV2Device(device)).meta.status);
        Assert.Empty(await sync.GetAllCloudV2Devices());
        Assert.Equal("OK", (await sync.DeleteCloudV2Network(network)).meta.status);
        // A second delete of the same network reports ERROR.
        Assert.Equal("ERROR", (await sync.DeleteCloudV2Network(network)).meta.status);
        // The site keeps no empty field, so these come back with null fields; they hash as well.
        await sync.CreateNetwork(new CloudV2Network { id = "n2", name = "Floor 2" });
        await sync.CreateCloudV2Device(new CloudV2Device { id = "d2", name = "Hall" });
        Assert.Single(new HashSet<CloudV2Network>(await sync.GetAllNetworks()));
        Assert.Single(new HashSet<CloudV2Device>(await sync.GetAllCloudV2Devices()));

        var ev = (await sync.AddScheduledEvent(new WebApiScheduledEvent { name = "Open", linkID = 3, event_name = "3:on", time = "07:00", days = 62, enable = "1", location_id = "L1" })).data;
        Assert.Equal((3, 62, "07:00"), (ev.linkID, ev.days, ev.time));
        // The id is assigned by the server.
        Assert.NotNull(ev.id);

        var row = new LMBRActionObject { id = "001122fffe334455", ip_address = device.ip_address, table_row = 1, link_id = 3, flag = 1, flag_mask = 1, var_1 = "x", address = 5, saved = "1", name = "r1", node_confirmed = 1 };
        await sync.CreateFunctionTableRow(row);
        Assert.Equal(row, (await sync.GetFunctionTableRows(device.ip_address)).data.Single());
        row.name = "Up & down";
        Assert.Equal(row, (await sync.EditFunctionTableRow(row)).data);
    }

    [Fact]
    public async Task GraphQLTagGroups()
    {
        CloudGraphQLSyncConsumer.GraphQLUrl = $"{cloud.Url}/graphql";
        ICloudGraphQLSyncConsumer gql = new CloudGraphQLSyncConsumer("S7");
        var group = new CloudGroup { SiteId = "S7", LocationId = "L2", Mask = 3, Name = "Lobby", Description = "d", Devices = ["a", "b"] };

        // The group id is built as site-location-mask: S7, L2 and 3 give "S7-L2-3".
        Assert.Equal("S7-L2-3", (await gql.CreateGroup(group)).AddGroup.Id);
        Assert.Null(await gql.CreateGroup(group));   // the error answer: the group exists
        group.Name = "Hall";
        Assert.Equal("Hall", (await gql.UpdateGroup(group)).UpdateGroup.Name);
        var read = (await gql.GetSiteGroups()).Single();
        Assert.Equal(("S7-L2-3", "Hall", "a,b"), (read.Id, read.Name, string.Join(",", read.Devices)));
        Assert.Equal("Hall", (await gql.DeleteGroup(group.Id)).DeleteGroup.Name);
        // Deleting a group that is already gone gives null, like the failed create.
        Assert.Null(await gql.DeleteGroup(group.Id));
        Assert.Empty(await gql.GetSiteGroups());
    }
}
