using System.Net.WebSockets;
using System.Text;
using GARRIVAN.LMBRAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using static GARRIVAN.Tests.Gateway.GatewayFixture;

namespace GARRIVAN.Tests.Gateway;

/// <summary>
/// One gateway fixture serves every test in this class. Controller, Sensor and Offline are its
/// device addresses.
/// </summary>
public class GatewayApiTests : IClassFixture<GatewayFixture>
{
    private readonly GatewayFixture gateway;

    public GatewayApiTests(GatewayFixture gateway) => this.gateway = gateway;

    [Fact]
    public async Task DiagnosticsCallsReadTheGatewayOverHttps()
    {
        var api = gateway.Consumer();

        Assert.Equal(3, (await api.GetAllDevices()).Count);
        Assert.Equal("LMRC-212", (await api.GetSWInfo(Controller)).data.Name);
        Assert.Equal("LMBR-0042", await api.GetLMBRId());
        var routes = (await api.GetRoutesLog()).data.GetRoutes();
        Assert.Equal(2, routes.Single(r => r.TargetAddress == Sensor).CountHops(routes));
        Assert.Equal("-61", (await api.GetConnectionStrength(Controller)).data.GetEntryByName("RSSI").Value);
        // Asking for index 10 returns only that entry, not the whole dictionary.
        var battery = (await api.GetDeviceData(10, Controller)).data;
        Assert.Equal("3.1", battery[10]);
        Assert.Single(battery);
        Assert.Equal(2, (await api.GetLeafDeviceStatus(Controller)).Count());
        Assert.Equal("2.8", (await api.GetLeafDeviceStatusAsDataDictionary(Controller, Sensor)).GetEntryByName("Battery").Value);
        Assert.Equal(2, (await api.CheckTableList(Controller)).data.Count());

        await api.CreateFunctionTableRow(new LMBRActionObject { ip_address = Controller, link_id = 17, name = "Scene 1" });
        // The function row created above comes back in the controller's action table with link_id
        // 17.
        Assert.Equal(17, (await api.UpdateDeviceActionTable(Controller)).data.Cast<JObject>().Single()["link_id"]);
        Assert.True(await api.PairDevice(Controller, Sensor, "A1", default, 2));
        Assert.Equal(new[] { "75", "75" }, (await api.GetPairedDevices(Controller)).Select(p => p.mac.Split('.')[2]));
    }

    [Fact]
    public async Task GatewayErrorsComeBackInTheEnvelope()
    {
        var api = gateway.Consumer();

        // A device that does not answer yields an envelope with null data, the error text and
        // status ERROR, instead of an exception.
        var offline = await api.GetConnectionStrength(Offline);
        Assert.Null(offline.data);
        Assert.Contains("failed to respond", offline.errors[0]);
        Assert.Equal("ERROR", offline.meta.status);
        Assert.Null((await api.GetSWInfo("fd00::1")).data);
        // Deleting a holiday that does not exist returns false.
        Assert.False(await api.DeleteHoliday(999));
        // An already-cancelled token throws instead of producing an error envelope.
        await Assert.ThrowsAnyAsync<OperationCanceledException>(() => api.GetLMBRId(new CancellationToken(true)));
    }

    [Fact]
    public async Task DiscoveryAndVerificationFillTheDeviceList()
    {
        // Consumers are keyed by gateway ID, and the same ID is passed to the processes below.
        var consumers = new Dictionary<string, LmbrApiConsumer> { ["LMBR-0042"] = gateway.Consumer() };
        var devices = new WirelessDeviceCollection();
        var messages = new List<string>();

        // The 30-second limit ends the test if the process never stops on its own.
        using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(30)))
        {
            // The locations are the last read of a pass; the wait before the next pass is cut short.
            var progress = new Reporter<EventArgs>(e =>
            {
                if ((e as MessageEventArgs)?.Message == "Reading device locations...") cts.CancelAfter(3000);
            });
            // Commission returns normally once the token is cancelled. A throw here would fail the
            // test.
            await new DeviceDiscoveryProcess("LMBR-0042", null, consumers, devices).Commission(cts.Token, progress);
        }
        Assert.Equal(3, devices.DeviceCount);
        Assert.Equal(2, devices["LMBR-0042"].Single(d => d.id == Sensor).hops);
        Assert.Equal("loc-1", devices["LMBR-0042"].Single(d => d.id == Controller).location_id);

        // Clearing part_type means verification has to fill it in from the sensor's sw_info.
        devices["LMBR-0042"].Single(d => d.id == Sensor).part_type = null;   // a gateway that names no part type
        using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(30)))
        {
            var verification = new DeviceVerificationProcess(consumers, devices).Commission(cts.Token, new Reporter<EventArgs>(e =>
            {
                lock (messages)
                    messages.Add((e as MessageEventArgs)?.Message);
                // Verification keeps running until cancelled. It is stopped once two devices have
                // a signal reading and the Offline device's sw_info failure has been reported.
                if (devices.Values.Single().Count(d => d.signal_strength > -120) == 2 && messages.Contains("Failed to read device [ADBEEF] sw_info.")) cts.Cancel();
            }));
            await verification;
        }
        var controller = devices["LMBR-0042"].Single(d => d.id == Controller);
        Assert.Equal(("LMRC-212", -61), (controller.part_type, controller.signal_strength));
        Assert.Equal("LMPS-6000", devices["LMBR-0042"].Single(d => d.id == Sensor).part_type);
        // A device that never answers keeps a null signal strength.
        Assert.Null(devices["LMBR-0042"].Single(d => d.id == Offline).signal_strength);
    }

    [Fact]
    public async Task EventSocketDeliversSubscribedEvents()
    {
        var scheme = new LmbrAuthScheme();
        var api = gateway.Consumer(scheme);
        Assert.True(await api.Login());
        // The token is fetched through the delegate, so the login above must finish before the
        // socket connects.
        var socket = new LmbrWebSocket(gateway.Certificates, () => Task.FromResult(scheme.Token));
        await socket.ConnectAsync("wss://127.0.0.1/api/ws", gateway.Server.Port);

        var subscribe = JsonConvert.SerializeObject(new { type = WebSocketEventType.Subscribe, @event = WebSocketEventType.DataDictionary });
        await socket.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(subscribe)), WebSocketMessageType.Text, true, default);
        Assert.Contains("data_dictionary", await Receive(socket));

        // A firmware upload's progress hears of that upload only, not of the calls after it.
        var percents = new List<int>();
        var firmware = Path.GetTempFileName();
        File.WriteAllBytes(firmware, new byte[40000]);
        using (var log = new StreamReader(await api.SendFirmwareUpdate(firmware, new Reporter<int>(percents.Add), default)))
            Assert.Contains("40000", await log.ReadToEndAsync());
        File.Delete(firmware);
        // 40,000 bytes report 40, 81 and 100.
        Assert.Equal(new[] { 40, 81, 100 }, percents);

        await api.SetData(new ParameterEntry { Index = "23", Value = "40e0" }, Controller);
        var ev = JObject.Parse(await Receive(socket));
        Assert.Equal("data_dictionary", (string)ev["type"]);
        Assert.Equal("40e0", (string)ev["data"]["entries"][0]["value"]);
        Assert.Equal(3, percents.Count);
        socket.Dispose();
    }

    [Fact]
    public async Task EventSocketReadsEachFrameWhole()
    {
        // As the gateway may send them: a pong carrying data, then one text message in two frames.
        var socket = new LmbrWebSocket(gateway.Certificates, null);
        // The private stream field is replaced by reflection, so renaming that field breaks this
        // test.
        typeof(LmbrWebSocket).GetField("stream", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .SetValue(socket, new MemoryStream([0x8A, 2, (byte)'h', (byte)'i', 0x01, 1, (byte)'a', 0x80, 1, (byte)'b']));
        var buffer = new byte[16];
        using var cts = new CancellationTokenSource(5000);
        // A pong is consumed and returns null rather than a result. Callers loop past null, as
        // Receive does.
        Assert.Null(await socket.ReceiveAsync(new ArraySegment<byte>(buffer), cts.Token));
        var first = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), cts.Token);
        Assert.False(first.EndOfMessage);
        // The second read continues into the same buffer after the bytes of the first.
        var last = await socket.ReceiveAsync(new ArraySegment<byte>(buffer, first.Count, 16 - first.Count), cts.Token);
        Assert.Equal((WebSocketMessageType.Text, true, "ab"), (last.MessageType, last.EndOfMessage, Encoding.UTF8.GetString(buffer, 0, first.Count + last.Count)));
    }

    /// <summary>
    /// Skips null results from control frames. Returns the first data frame without checking
    /// EndOfMessage, so it expects each event in one frame of at most 4,096 bytes.
    /// </summary>
    private static async Task<string> Receive(LmbrWebSocket socket)
    {
        var buffer = new byte[4096];
        WebSocketReceiveResult result;
        while ((result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), default)) == null) { }
        return Encoding.UTF8.GetString(buffer, 0, result.Count);
    }

    [Fact]
    public void ModelRules()
    {
        // The indexer gives null for an absent index. Setting a new index appends an entry, and
        // setting an existing one replaces its value, so the count is 2.
        var dd = new DataDictionary { new ParameterEntry { Index = "5", Name = "Level", Value = "1e0" } };
        Assert.Null(dd[6]);
        dd[6] = "2e0";
        dd[5] = "3e0";
        Assert.Equal(("3e0", "2e0", 2), (dd[5], dd[6], dd.Count));
        Assert.True(dd.Exists(e => e.ContainsValue("6")));

        // The same address gives three forms: colon-separated upper-case MAC, lower-case cloud MAC
        // without separators, and the last three bytes as the display ID.
        Assert.Equal("00:12:4B:00:A1:B2:C3:D4", Controller.ConvertIPv6ToMAC());
        Assert.Equal("00124b00a1b2c3d4", Controller.ConvertIPv6ToCloudMAC());
        Assert.Equal("B2C3D4", Controller.ConvertIPv6ToDisplayID());

        var merged = new WirelessDeviceCollection { ["L"] = [new WebApiDevice { id = Sensor }] };
        // Merging a device with an ID that is already present fills in its fields rather than
        // adding a second entry.
        merged.Merge(new WirelessDeviceCollection { ["L"] = [new WebApiDevice { id = Sensor, part_type = "LMPS-6000" }] });
        Assert.Equal("LMPS-6000", merged["L"].Single().part_type);

        var loop = new List<Route> { new Route { TargetAddress = "a", NextHop = "b" }, new Route { TargetAddress = "b", NextHop = "a" } };
        // A routing loop stops counting at 3 hops instead of looping forever.
        Assert.Equal(3, loop[0].CountHops(loop));
    }

    /// <summary>
    /// Calls the action at once on the reporting thread. Progress&lt;T&gt; would post to the
    /// synchronization context, and the checks above could then run late or in another order.
    /// </summary>
    private class Reporter<T>(Action<T> report) : IProgress<T>
    {
        public void Report(T value) => report(value);
    }
}
