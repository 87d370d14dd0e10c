using GARRIVAN.Bacnet;
using GARRIVAN.Irb;
using StandInDevices;
using System.IO.BACnet;
using System.Net;
using System.Text;
using Xunit;
using static System.IO.BACnet.BacnetApplicationTags;
using static System.IO.BACnet.BacnetObjectTypes;

namespace GARRIVAN.Tests.Bacnet;

// Each test has its own device instance: BacnetConnection keeps found addresses for the process.
public class BacnetTests
{
    /// <summary>
    /// Each test uses its own port and device, so tests can run in parallel.
    /// </summary>
    static BacnetConnection Connect(BacnetStandInDevice device) => new(new BacnetIrbClient("127.0.0.1", device.Port, 2000, 2), device.DeviceInstance);

    [Fact]
    public async Task FindsTheDeviceAndReadsAndWritesItsProperties()
    {
        using var device = BacnetStandInDevice.Start(4001);
        device[BacnetPropertyId.PROP_SERIAL_NUMBER] = [new BacnetValue(BACNET_APPLICATION_TAG_UNSIGNED_INT, 123456u)];
        using var connection = Connect(device);

        Assert.True(await connection.WriteProperty(OBJECT_DEVICE, BacnetPropertyId.LOCATION, BACNET_APPLICATION_TAG_CHARACTER_STRING, "Room 12", default));
        Assert.True(await connection.WriteProperty(OBJECT_DEVICE, BacnetPropertyId.PROP_REFRESH_MINUTES, new BacnetValue(BACNET_APPLICATION_TAG_UNSIGNED_INT, 15), default));
        Assert.Equal("Room 12", (await connection.ReadProperty(OBJECT_DEVICE, BacnetPropertyId.PROP_LOCATION)).Single().Value);
        // The int written arrives as an unsigned value.
        Assert.Equal(15u, device[BacnetPropertyId.PROP_REFRESH_MINUTES].Single().Value);
        Assert.Equal("123456", (await connection.ReadProperty(OBJECT_DEVICE, (BacnetPropertyId)8600)).Single().ToString());

        // A property the device does not hold comes back as a device error, not as an empty list.
        var error = await Assert.ThrowsAnyAsync<Exception>(() => connection.ReadProperty(OBJECT_DEVICE, BacnetPropertyId.PROP_DATE_CODE));
        Assert.Equal("Error from device: ERROR_CLASS_PROPERTY - ERROR_CODE_UNKNOWN_PROPERTY", error.Message);
    }

    [Fact]
    public async Task WritesAFileAndReinitializesTheDevice()
    {
        using var device = BacnetStandInDevice.Start(4002);
        device.Files[1] = [];
        using var connection = Connect(device);
        byte[] image = Encoding.ASCII.GetBytes("firmware image");

        // WriteFileAsync returns the start position. Writing 8 bytes at 0, then 6 at 8, covers all
        // 14 bytes of the image.
        Assert.Equal(0, await connection.WriteFileAsync(OBJECT_FILE, 1, 0, 8, image, default));
        Assert.Equal(8, await connection.WriteFileAsync(OBJECT_FILE, 1, 8, 6, image.Skip(8).ToArray(), default));
        Assert.Equal(image, device.Files[1]);
        // File instance 2 does not exist on the device.
        await Assert.ThrowsAnyAsync<Exception>(() => connection.WriteFileAsync(OBJECT_FILE, 2, 0, 1, image, default));

        Assert.True(await connection.ReinitializeRequest(BacnetReinitializedStates.BACNET_REINIT_WARMSTART, "secret"));
        Assert.Equal(1, device.Reinitializations);
        Assert.Equal(BacnetReinitializedStates.BACNET_REINIT_WARMSTART, device.LastReinitialization);
    }

    [Fact]
    public async Task CarriesIrbRequestsThroughTheTunnel()
    {
        using var device = BacnetStandInDevice.Start(4003);
        device.IrbDevices.UnionWith([0x00A1B2C3u, 0x00A1B2C4u]);
        using var connection = Connect(device);
        var irb = new BACnetIrbConnection(connection);

        var set = new IrbMessageBuilder(0x00A1B2C3u, IrbFunctionCodeEnum.SystemSet, IrbSFC.SwitchParams);
        set.Payload.AddRange([7, 8]);
        Assert.True(await irb.SendWaitForAck(set.ToMessage()));

        var reply = await irb.SendRequest(new IrbMessageBuilder(0x00A1B2C3u, IrbFunctionCodeEnum.SystemGet, IrbSFC.SwitchParams).ToMessage());
        Assert.Equal(0x00A1B2C3u, reply.SourceSerialNo.Id);
        Assert.Equal(SerialNumber.DALLAVIK, reply.DestinationSerialNo);
        // The answer echoes the sub function and then the values that were set. A device never set
        // answers with the sub function alone (see the 0x00A1B2C4 check below).
        Assert.Equal(new List<byte> { (byte)IrbSFC.SwitchParams, 7, 8 }, reply.Payload);

        var all = await irb.SendRequestMultiple(new IrbMessageBuilder(SerialNumber.Broadcast.Id, IrbFunctionCodeEnum.SystemGet, IrbSFC.SwitchParams).ToMessage(), 3000, expectedResponseCount: 2);
        Assert.Equal([0x00A1B2C3u, 0x00A1B2C4u], all.Select(m => m.SourceSerialNo.Id).OrderBy(id => id));
        Assert.Equal(new List<byte> { (byte)IrbSFC.SwitchParams }, all.Single(m => m.SourceSerialNo.Id == 0x00A1B2C4u).Payload);

        // A read right after a multiple request that stopped at its first reply takes its own
        // answer, not the late replies of the other devices.
        device.IrbDevices.UnionWith([0x00B00001u, 0x00B00002u, 0x00B00003u, 0x00B00004u]);
        // The answers are spaced out, so most of them arrive after the multiple request has
        // returned.
        device.IrbAnswerGap = TimeSpan.FromMilliseconds(50);
        device[BacnetPropertyId.PROP_LOCATION] = [new BacnetValue(BACNET_APPLICATION_TAG_CHARACTER_STRING, "Room 12")];
        await irb.SendRequestMultiple(new IrbMessageBuilder(SerialNumber.Broadcast.Id, IrbFunctionCodeEnum.SystemGet, IrbSFC.SwitchParams).ToMessage(), 3000, expectedResponseCount: 1);
        Assert.Equal("Room 12", (await connection.ReadProperty(OBJECT_DEVICE, BacnetPropertyId.PROP_LOCATION)).Single().Value);

        // A boot load request puts the device into its bootloader, which answers a set address with 0x0D.
        Assert.NotSame(IrbMessage.NullMessage, await irb.SendBootloadRequest(new IrbMessageBuilder(0x00A1B2C3u, IrbFunctionCodeEnum.BootLoad).ToMessage()));
        var boot = IrbMessageBuilder.CreateBootLoaderMsg();
        boot.Payload.AddRange([0x41, 0x00, 0x01, 0x00]);
        var bootReply = await irb.SendBootloadRequest(boot.ToMessage(), IrbMessage.SendBootloaderAddressRequestCheck);
        Assert.True(bootReply.IsBootLoader);
        Assert.Equal(new List<byte> { 0x0D }, bootReply.Payload);

        // A serial number nobody on the bus has: no answer, the timeout path.
        var nobody = new IrbMessageBuilder(0x00DEAD00u, IrbFunctionCodeEnum.SystemGet, IrbSFC.SwitchParams).ToMessage();
        // A short timeout keeps the test quick. No answer gives NullMessage here and false from
        // SendWaitForAck.
        Assert.Same(IrbMessage.NullMessage, await irb.SendRequest(nobody, timeout: 300));
        Assert.False(await irb.SendWaitForAck(nobody, timeout: 300));
    }

    [Fact]
    public async Task ReadsAndWritesTheBbmdTables()
    {
        using var device = BacnetStandInDevice.Start(4004);
        using var bbmd = new BacnetBbmdClient("127.0.0.1", device.Port, TimeSpan.FromSeconds(2));
        var entries = new List<Tuple<IPEndPoint, IPAddress>>
        {
            Tuple.Create(new IPEndPoint(IPAddress.Parse("127.0.0.1"), 47808), IPAddress.Parse("255.255.255.255")),
            Tuple.Create(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 47809), IPAddress.Parse("255.255.255.0")),
        };

        bbmd.WriteBroadcastTable(IPAddress.Loopback, entries);
        bbmd.ReadBroadcastTable(IPAddress.Loopback);
        bbmd.ReadForeignDeviceRegistrationTable(IPAddress.Loopback);

        // The BBMD calls do not wait for answers, so this polls for up to 40 × 50 ms = 2 s for
        // both table reads.
        for (int i = 0; i < 40 && device.TableReads < 2; i++)
            await Task.Delay(50);
        Assert.Equal(2, device.TableReads);
        Assert.Equal(entries, device.BroadcastTable);
    }
}
