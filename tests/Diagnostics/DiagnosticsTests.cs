using System.Reflection;
using System.Windows.Forms;
using GARRIVAN.Diagnostics.Command;
using GARRIVAN.DiagnosticsUI.Presenter;
using GARRIVAN.DiagnosticsUI.View;
using StandInServers;
using Xunit;

namespace GARRIVAN.Tests.Diagnostics;

/// <summary>
/// The diagnostics window joined to its presenter as Program.Main joins them. The subclass adds a
/// gateway at 127.0.0.1:PORT (the window's own check takes a bare IPv4 address, port 443).
/// </summary>
public class DiagnosticsTests : IDisposable
{
    /// <summary>
    /// The gateway file lists A and B as devices that answer and Offline as marked offline.
    /// </summary>
    private const string A = "fd00::212:4b00:a1b2:c3d4", B = "fd00::212:4b00:e0f:1011", Offline = "fd00::212:4b00:dead:beef";

    /// <summary>The stand-in gateway with two devices that answer and one that does not.</summary>
    private sealed class Gateway : IDisposable
    {
        public GatewayServer Server { get; }

        public Gateway()
        {
            var file = Path.GetTempFileName();
            // B is reached through A, so it is two hops away. The battery values 2.6 and 2.8 come
            // back as 50 % and 75 %.
            File.WriteAllText(file, $@"{{ ""id"": ""LMBR-0042"", ""devices"": [
  {{ ""id"": ""{A}"", ""part_type"": ""LMRC-212"", ""sw_version"": ""10.70"", ""hw_version"": ""2"", ""rssi"": -55.5,
     ""data"": [ {{ ""index"": ""10"", ""name"": ""Battery"", ""value"": ""2.6"" }}, {{ ""index"": ""23"", ""name"": ""Level"", ""value"": ""100e0"" }} ],
     ""leaves"": [ {{ ""mac"": ""00:12:4B:00:A1:B2:C3:D4"", ""batt"": ""2.6"" }}, {{ ""mac"": ""00:12:4B:00:0E:0F:10:11"", ""batt"": ""2.8"" }} ],
     ""table_list"": [ {{ ""index"": ""0"", ""lId"": ""17"" }}, {{ ""index"": ""1"", ""lId"": ""18"" }} ],
     ""pairs"": [ {{ ""model"": ""LMPS-6000"", ""mac"": ""00.4B.0E0F1011"", ""load"": 1 }} ] }},
  {{ ""id"": ""{B}"", ""part_type"": ""LMPS-6000"", ""sw_version"": ""2.14"", ""hw_version"": ""1"", ""rssi"": -74, ""via"": ""{A}"",
     ""data"": [ {{ ""index"": ""10"", ""name"": ""Battery"", ""value"": ""2.8"" }} ] }},
  {{ ""id"": ""{Offline}"", ""part_type"": ""LMSW-105"", ""offline"": true }} ] }}");
            Server = GatewayServer.Start(0, file);
            // The file is deleted right after Start, so the server must have read it before Start
            // returns.
            File.Delete(file);
        }

        public void Dispose() => Server.Stop();
    }

    private class TestView : DiagnosticsHubView
    {
        public void AddGateway(string address) => OnTargetAdded(new TargetChangedArgs(address));
        public void SaveAs(string folder, string name, string type) => OnSave(new SaveArgs(folder, name, type));
    }

    private readonly TestView view;
    private readonly DiagnosticsPresenter presenter;
    private readonly Gateway gateway;

    public DiagnosticsTests()
    {
        gateway = new Gateway();
        view = new TestView();
        presenter = new DiagnosticsPresenter(view);
        // Show creates the window and its controls, which the clicks and message boxes below need.
        view.Show();
    }

    public void Dispose()
    {
        view.Close();
        gateway.Dispose();
    }

    /// <summary>
    /// This reads private controls of DiagnosticsHubView by field name. Renaming such a field
    /// breaks these tests at run time, not at compile time.
    /// </summary>
    private T Field<T>(string name) => (T)typeof(DiagnosticsHubView).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);

    /// <summary>
    /// The window's continuations are posted to its message queue, so nothing completes unless
    /// messages are pumped. The wait gives up after 30 seconds and then fails the test.
    /// </summary>
    private static void Pump(Func<bool> done)
    {
        var until = DateTime.Now.AddSeconds(30);
        while (!done() && DateTime.Now < until)
        {
            Application.DoEvents();
            Thread.Sleep(5);
        }
        Assert.True(done());
    }

    /// <summary>Runs the action and closes the message box it shows (or answers the box); returns the box's caption.</summary>
    private static string MessageShownBy(Action action, string title = "Address Error", Action<Form> answer = null)
    {
        string caption = null;
        // A WinForms timer ticks on this thread. A message box runs its own message loop while
        // action is still running, so the timer keeps ticking and can find the box.
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title);
            if (box != null)
            {
                caption = box.Text;
                // The timer stops before the box is answered, so a later tick cannot act on it a
                // second time.
                timer.Stop();
                (answer ?? (f => f.Close()))(box);
            }
        };
        timer.Start();
        action();
        timer.Dispose();
        // If no box with that title appeared, the result is null.
        return caption;
    }

    [Fact]
    public void TargetSetupAddsAndRemovesGatewaysAndDevices()
    {
        Assert.Equal("Diagnostics - [0 LMBRs]", view.Text);
        // The title counts gateways and uses the singular for exactly one.
        view.DiagnosticsHubView_TargetAdded(new TargetChangedArgs("10.1.2.3"));
        Assert.Equal("Diagnostics - [1 LMBR]", view.Text);
        Assert.Equal(new[] { "10.1.2.3" }, presenter.AllTargetIPs);

        // An out-of-range octet, an IPv6 gateway and an IPv4 device ID are each refused, and the
        // gateway count stays at one.
        Assert.Equal("Address Error", MessageShownBy(() => view.DiagnosticsHubView_TargetAdded(new TargetChangedArgs("10.1.2.300"))));
        Assert.Equal("Address Error", MessageShownBy(() => view.DiagnosticsHubView_TargetAdded(new TargetChangedArgs("fe80::1"))));
        Assert.Equal("Address Error", MessageShownBy(() => view.DiagnosticsHubView_DeviceAdded(new QueryChangedArgs("10.1.2.4"))));
        Assert.Single(presenter.AllTargetIPs);

        foreach (var id in new[] { "fe80::1", "fe80::2", "fe80::3" })
            view.DiagnosticsHubView_DeviceAdded(new QueryChangedArgs(id));
        // Excluding moves an ID to the excluded list, while removing drops it altogether.
        // Including it again appends it at the end.
        view.DiagnosticsHubView_DeviceExcluded(new QueryChangedArgs("fe80::2"));
        view.DiagnosticsHubView_DeviceRemoved(new QueryChangedArgs("fe80::3"));
        Assert.Equal(new[] { "fe80::1" }, presenter.DeviceIDsToQuery);
        Assert.Equal(new[] { "fe80::2" }, presenter.ExcludedDeviceIDs);
        view.DiagnosticsHubView_DeviceIncluded(new QueryChangedArgs("fe80::2"));
        Assert.Equal(new[] { "fe80::1", "fe80::2" }, presenter.DeviceIDsToQuery);
        Assert.True(Field<Button>("btnSend").Enabled);

        view.DiagnosticsHubView_DevicesCleared();
        Assert.Empty(presenter.DeviceIDsToQuery);
        view.DiagnosticsHubView_TargetRemoved(new TargetChangedArgs("10.1.2.3"));
        Assert.Equal("Diagnostics - [0 LMBRs]", view.Text);
        Assert.False(presenter.HasTargetIPs);
    }

    /// <summary>Adds the stand-in gateway, fills the device list from it and leaves the offline device out.</summary>
    private void AddGatewayAndDevices()
    {
        // The window's awaits come back on its own thread, as under Application.Run.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        view.AddGateway($"127.0.0.1:{gateway.Server.Port}");
        view.DiagnosticsHubView_PopulateDevices();
        Pump(() => !view.IsSending);
        // The offline device is listed as well. It is then excluded, so commands query only A and
        // B.
        Assert.Equal(new[] { A, B, Offline }, presenter.DeviceIDsToQuery);
        view.DiagnosticsHubView_DeviceExcluded(new QueryChangedArgs(Offline));
    }

    private List<string> Send(CommandEnum command)
    {
        Field<DevExpress.XtraEditors.LookUpEdit>("commandLookUpEdit").EditValue = command;
        Field<Button>("btnSend").PerformClick();
        Pump(() => !view.IsSending);
        // Each grid row is flattened to "Name=Value;..." so that single cells can be matched.
        return view.GetSaveData().Select(r => string.Join(";", r.GetProperties().Select(p => $"{p.Name}={p.Value}"))).ToList();
    }

    /// <summary>
    /// Expected cells follow the gateway file. A is one hop away and B two. RSSI -55.5 gives
    /// strength 3 and -74 gives 2. In the PtP table, A's pair shows as "[0E0F1011 : 1] ".
    /// </summary>
    [Theory]
    [InlineData(CommandEnum.AllDevices, "SerialNumber=" + A, "SerialNumber=" + B, "SerialNumber=" + Offline)]
    [InlineData(CommandEnum.ConnectionStrength, "RSSI=-55.5;ConnectionStrength=3", "RSSI=-74;ConnectionStrength=2")]
    [InlineData(CommandEnum.Ping, "SerialNumber=" + A + ";Version=10.70;HardwareVersion=2", "SerialNumber=" + B + ";Version=2.14;HardwareVersion=1")]
    [InlineData(CommandEnum.Hops, "SerialNumber=" + A + ";Name=;NetworkID=LMBR-0042;Hops=1", "SerialNumber=" + B + ";Name=;NetworkID=LMBR-0042;Hops=2", "SerialNumber=" + Offline)]
    [InlineData(CommandEnum.BatteryLevel, "SerialNumber=" + A + ";BatteryLevel=50 %", "SerialNumber=" + B + ";BatteryLevel=75 %")]
    [InlineData(CommandEnum.LastKnownBatteryLevel, "SerialNumber=00:12:4B:00:0E:0F:10:11;BatteryLevel=75 %", "SerialNumber=" + B + ";BatteryLevel=Unable to read")]
    [InlineData(CommandEnum.TableList, "SerialNumber=" + A + ";Errors=0;Actions=2", "SerialNumber=" + B + ";Errors=0;Actions=0")]
    [InlineData(CommandEnum.DeviceDictionary, "SerialNumber=" + A + ";Count=2", "SerialNumber=" + B + ";Count=1")]
    [InlineData(CommandEnum.Save, "SerialNumber=" + A + ";Message=OK", "SerialNumber=" + B + ";Message=OK")]
    [InlineData(CommandEnum.PtPTable, "SerialNumber=" + A + ";Count=1;LoadData=[0E0F1011 : 1] ", "SerialNumber=" + B + ";Count=0;LoadData=")]
    [InlineData(CommandEnum.HistoricalData, "Message=Button 3 Pressed", "Message=Power Lost", "Message=Motion Detected", "Message=Low Signal Strength")]
    public void EachCommandFillsTheGridFromTheGateway(CommandEnum command, params string[] expected)
    {
        AddGatewayAndDevices();
        var rows = Send(command);
        // HistoricalData yields 8 rows, of which only the first four are checked. Every other
        // command yields one row per expected entry.
        Assert.Equal(command == CommandEnum.HistoricalData ? 8 : expected.Length, rows.Count);
        for (int i = 0; i < expected.Length; i++)
            foreach (var cell in expected[i].Split(';'))
                Assert.Contains(cell, rows[i].Split(';'));
        Assert.StartsWith("Send Complete. Success: ", Field<Control>("messageLabel").Text);
    }

    [Fact]
    public void ADeviceThatDoesNotAnswerShowsItsErrorRowAndCounts()
    {
        AddGatewayAndDevices();
        // Offline is included again and so becomes the third row.
        view.DiagnosticsHubView_DeviceIncluded(new QueryChangedArgs(Offline));
        var rows = Send(CommandEnum.DeviceDictionary);
        Assert.Equal("SerialNumber=" + Offline + ";Count=Failed to Respond", rows[2]);
        // The exact text, including the double space, is checked.
        Assert.Equal("Send Complete. Success: 2 of 3  Error: 1 of 3", Field<Control>("messageLabel").Text);
        Assert.Contains("ResponseTime=ERROR", Send(CommandEnum.Ping)[2].Split(';'));
    }

    [Fact]
    public void SaveWritesTheGridAsCsvAndTxt()
    {
        AddGatewayAndDevices();
        Send(CommandEnum.Ping);
        // The folder ends with a separator, and the files are read back as folder plus name.
        var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(folder);
        view.SaveAs(folder, "results", "csv");
        view.SaveAs(folder, "results", "txt");
        // "pdf" writes nothing, which leaves only two files in the folder.
        view.SaveAs(folder, "results", "pdf");
        var csv = File.ReadAllLines(folder + "results.csv");
        // The header ends with a comma after the last column.
        Assert.Equal(new[] { "Name,SerialNumber,Version,HardwareVersion,ResponseTime," }, csv.Take(1));
        Assert.StartsWith("LMRC-212," + A + ",10.70,2,", csv[1]);
        // The txt file is tab-separated. Its third line, after the header and A, is B's row.
        Assert.StartsWith("LMPS-6000\t" + B + "\t2.14\t1\t", File.ReadAllLines(folder + "results.txt")[2]);
        Assert.Equal(2, Directory.GetFiles(folder).Length);

        // The save button's dialog: only the last dot starts the extension.
        MessageShownBy(() => Field<Button>("btnSave").PerformClick(), "Save Results", form =>
        {
            // These are private framework fields, looked up by name, that fill in and confirm the
            // dialog.
            var dialog = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            ((Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = folder + "site.v2.csv";
            ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
        });
        Assert.True(File.Exists(folder + "site.v2.csv"));
        Directory.Delete(folder, true);
    }
}
