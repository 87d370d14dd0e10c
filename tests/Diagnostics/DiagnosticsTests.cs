using System.Reflection;
using System.Windows.Forms;
using GARRIVAN.Diagnostics.Command;
using GARRIVAN.DiagnosticsUI.Presenter;
using GARRIVAN.DiagnosticsUI.View;
using Xunit;

namespace GARRIVAN.Tests.Diagnostics;

/// <summary>
/// The diagnostics window joined to its presenter as Program.Main joins them. The subclass adds a
/// gateway at 127.0.0.1:PORT (the window's own check takes a bare IPv4 address, port 443).
/// </summary>
public class DiagnosticsTests : IDisposable
{
    private class TestView : DiagnosticsHubView
    {
        public void AddGateway(string address) => OnTargetAdded(new TargetChangedArgs(address));
        public void SaveAs(string folder, string name, string type) => OnSave(new SaveArgs(folder, name, type));
    }

    private readonly TestView view;
    private readonly DiagnosticsPresenter presenter;

    public DiagnosticsTests()
    {
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        view = new TestView();
        presenter = new DiagnosticsPresenter(view);
        view.Show();
    }

    public void Dispose() => view.Close();

    private T Field<T>(string name) => (T)typeof(DiagnosticsHubView).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);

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

    /// <summary>Runs the action and closes the message box it shows; returns the box's caption.</summary>
    private static string MessageShownBy(Action action)
    {
        string caption = null;
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Address Error");
            if (box != null)
            {
                caption = box.Text;
                timer.Stop();
                box.Close();
            }
        };
        timer.Start();
        action();
        timer.Dispose();
        return caption;
    }

    [Fact]
    public void TargetSetupAddsAndRemovesGatewaysAndDevices()
    {
        Assert.Equal("Diagnostics - [0 LMBRs]", view.Text);
        view.DiagnosticsHubView_TargetAdded(new TargetChangedArgs("10.1.2.3"));
        Assert.Equal("Diagnostics - [1 LMBR]", view.Text);
        Assert.Equal(new[] { "10.1.2.3" }, presenter.AllTargetIPs);

        Assert.Equal("Address Error", MessageShownBy(() => view.DiagnosticsHubView_TargetAdded(new TargetChangedArgs("10.1.2.300"))));
        Assert.Equal("Address Error", MessageShownBy(() => view.DiagnosticsHubView_TargetAdded(new TargetChangedArgs("fe80::1"))));
        Assert.Equal("Address Error", MessageShownBy(() => view.DiagnosticsHubView_DeviceAdded(new QueryChangedArgs("10.1.2.4"))));
        Assert.Single(presenter.AllTargetIPs);

        foreach (var id in new[] { "fe80::1", "fe80::2", "fe80::3" })
            view.DiagnosticsHubView_DeviceAdded(new QueryChangedArgs(id));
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
}
