using System.IO;
using System.Text;
using GARRIVAN.Adb;
using GARRIVAN.DeviceFirmware;
using GARRIVAN.DeviceTypes.Enums;
using Stubs.Adb;
using Xunit;

namespace GARRIVAN.Tests.Adb;

// The adb host, the manifest instance and the firmware directory are static.
[Collection("DeviceFirmware")]
public class LmgsUsbTests : IDisposable
{
    /// <summary>
    /// The app's update folder on the device. Text() strips it to read a sent file, and the file
    /// names in the asserts are relative to it.
    /// </summary>
    const string Folder = "/storage/emulated/0/FirmwareUpdates/";
    /// <summary>
    /// A fresh folder for each test instance. Dispose deletes it, so no files carry over between
    /// tests.
    /// </summary>
    readonly string firmwareDir = Path.Combine(Path.GetTempPath(), "lmgstest-" + Guid.NewGuid().ToString("N"));
    readonly List<string> messages = new List<string>();
    readonly IProgress<string> progress;

    public LmgsUsbTests()
    {
        // SyncProgress is used instead of Progress<T>, which posts each report to the
        // synchronization context or the thread pool. With Progress<T>, messages could still be
        // missing or out of order when the asserts run.
        progress = new SyncProgress(messages);
        // AdbHost is static and keeps devices from the last test, so each test starts with a
        // running server and no devices.
        AdbHost.IsRunning = true;
        AdbHost.Devices.Clear();
    }

    public void Dispose()
    {
        if (Directory.Exists(firmwareDir)) Directory.Delete(firmwareDir, true);
    }

    class SyncProgress(List<string> messages) : IProgress<string>
    {
        /// <summary>
        /// Reports may come from other threads, hence the lock.
        /// </summary>
        public void Report(string value) { lock (messages) messages.Add(value); }
    }

    static TouchscreenDevice Plug(string model = "px30_evb")
    {
        // The serial comes from the device count, so devices plugged in one test differ. The model
        // defaults to one that detection accepts as an LMGS.
        var device = new TouchscreenDevice("serial" + AdbHost.Devices.Count, model, "rk3326");
        AdbHost.Devices.Add(device);
        return device;
    }

    Task<LmgsUsbApiConsumer> Connect() => LmgsUsbApiConsumer.StartConnection(progress, CancellationToken.None);

    [Fact]
    public async Task ConnectsToExactlyOneLmgs()
    {
        // Order matters: no device, then one foreign device, then two devices. Removing the first
        // device leaves only the LMGS.
        Assert.Equal("Could not detect any LMGS device.", (await Assert.ThrowsAsync<Exception>(Connect)).Message);
        Plug("Pixel 7");
        Assert.StartsWith("Could not detect LMGS. The only detected android device has name: [rk3326], model: [Pixel 7]", (await Assert.ThrowsAsync<Exception>(Connect)).Message);
        Plug();
        Assert.StartsWith("Multiple android devices detected.", (await Assert.ThrowsAsync<Exception>(Connect)).Message);
        AdbHost.Devices.RemoveAt(0);
        Assert.NotNull(await Connect());

        // No server running: the code starts the adb executable beside the program, which is not here.
        AdbHost.IsRunning = false;
        var e = await Assert.ThrowsAsync<FileNotFoundException>(Connect);
        Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"adb\adb.exe"), e.FileName);
    }

    [Fact]
    public async Task SendsAndResetsScreensaverLogo()
    {
        var device = Plug();
        // The old .jpg logo is replaced, not kept beside the new one. holiday.png shows that other
        // pictures stay.
        device.Files["/sdcard/Pictures/screensaver.jpg"] = (new byte[1], 0, DateTimeOffset.Now);
        device.Files["/sdcard/Pictures/holiday.png"] = (new byte[1], 0, DateTimeOffset.Now);
        Directory.CreateDirectory(firmwareDir);
        var logo = Path.Combine(firmwareDir, "logo.png");
        // 300 KiB makes five 64 KiB pieces, the last one partial.
        File.WriteAllBytes(logo, new byte[300 * 1024]);
        var api = await Connect();

        Assert.True(await new SendScreensaverLogo(logo).Execute(api, progress, CancellationToken.None));
        Assert.Equal(new[] { "/sdcard/Pictures/holiday.png", "/sdcard/Pictures/screensaver.png" }, device.Files.Keys.OrderBy(k => k));
        var sent = device.Files["/sdcard/Pictures/screensaver.png"];
        Assert.Equal(300 * 1024, sent.Data.Length);
        // 0x1FF is mode 0777.
        Assert.Equal((UnixFileMode)0x1FF, sent.Mode);
        // The sent file keeps the local file's last write time.
        Assert.Equal(new DateTimeOffset(File.GetLastWriteTime(logo)), sent.Time);
        // Each step of ten is told once, rounded down (64 KiB pieces: 21%, 42%, 64%, 85%, 100%).
        Assert.Equal(new[] { "20%", "40%", "60%", "80%", "100%" }, messages.Where(m => m.EndsWith("%")));

        Assert.True(await new ResetScreensaverLogo().Execute(api, progress, CancellationToken.None));
        Assert.Equal(new[] { "/sdcard/Pictures/holiday.png" }, device.Files.Keys);

        // A missing logo gives false and an error message, not an exception.
        Assert.False(await new SendScreensaverLogo(Path.Combine(firmwareDir, "missing.png")).Execute(api, progress, CancellationToken.None));
        Assert.StartsWith("Error: Unexpected exception: ", messages.Last());
    }

    // The firmware store as a download leaves it: encrypted files and their manifest entries.
    DeviceVersionManifest Store(byte interfaceVersion, byte featureVersion)
    {
        Directory.CreateDirectory(firmwareDir);
        DeviceVersionManifest.defaultFirmwareDirectory = firmwareDir;
        foreach (var name in new[] { DeviceVersionManifest.MANIFEST_FILE, DeviceVersionManifest.MANIFEST_EMPTY_TEMPLATE_FILE })
            File.WriteAllText(Path.Combine(firmwareDir, name), "<DeviceVersionManifest></DeviceVersionManifest>");
        Save("db.hex", ":00000001FF\n");
        Save("db_part.xml", "<AVRPART><MEMORY><PROG_FLASH>32768</PROG_FLASH><EEPROM>1024</EEPROM><BOOT_CONFIG><PAGESIZE>64</PAGESIZE></BOOT_CONFIG></MEMORY></AVRPART>");
        Save("ui.apk", "PK apk");
        var manifest = DeviceVersionManifest.refreshInstance();
        FirmwareManagerLocal.UpdateManifest(manifest, DeviceTypeEnum.LMGS_150, 1, 2, 3, "db.hex", "", "db_part.xml", "");
        FirmwareManagerLocal.UpdateManifest(manifest, DeviceTypeEnum.LMGS_150_UI, 1, interfaceVersion, featureVersion, "ui.apk", "", "", "");
        return DeviceVersionManifest.refreshInstance();
    }

    static void Save(string name, string text) => FirmwareManagerLocal.SaveEncryptedFile(name, new MemoryStream(Encoding.ASCII.GetBytes(text)));

    static string Text(TouchscreenDevice device, string name) => Encoding.ASCII.GetString(device.Files[Folder + name].Data);

    [Theory]
    [InlineData(10, true)]
    [InlineData(9, false)] // an app older than 1.10 does not look for daughter board files
    public async Task UpdatesAppAndDaughterBoard(byte featureVersion, bool sendsDaughterBoard)
    {
        var update = new UpdateLmgsApp(1, Store(1, featureVersion));
        var device = Plug();
        // A leftover file. It is removed only when the folder is cleared for daughter board files.
        device.Files[Folder + "old.hex"] = (new byte[1], 0, DateTimeOffset.Now);

        Assert.True(await update.Execute(await Connect(), progress, CancellationToken.None));

        var broadcast = "am broadcast -a com.calberixgraphicswitchui.beginappupdate";
        // The folder is cleared and created before the files are pushed, and the broadcast comes
        // last.
        Assert.Equal(sendsDaughterBoard ? new[] { "rm -rf " + Folder, "mkdir " + Folder, broadcast } : new[] { broadcast }, device.ShellCommands);
        if (sendsDaughterBoard)
        {
            Assert.Equal(new[] { "DeviceVersionManifest.xml", "db.hex", "db_part.xml" }, device.Files.Keys.Select(k => k.Substring(Folder.Length)).OrderBy(k => k, StringComparer.Ordinal));
            Assert.Equal(":00000001FF\n", Text(device, "db.hex"));
            Assert.All(device.Files.Values, f => Assert.Equal((UnixFileMode)0x1FF, f.Mode));
            var dvm = new System.Xml.XmlDocument();
            dvm.LoadXml(Text(device, "DeviceVersionManifest.xml"));
            var entry = Assert.Single(dvm.SelectNodes("/DeviceVersionManifest/Device").Cast<System.Xml.XmlNode>());
            Assert.Equal("175 1 2 3 db.hex db_part.xml", string.Join(" ", entry.Attributes["TypeID"].Value, entry.Attributes["Hardware"].Value,
                entry["Firmware"].Attributes["Interface"].Value, entry["Firmware"].Attributes["Feature"].Value, entry["Firmware"]["Flash"].InnerText, entry["Firmware"]["PartDescription"].InnerText));
        }
        else
        {
            Assert.Contains(Folder + "old.hex", device.Files.Keys);
            Assert.StartsWith("Warning: This process only updates the LMGS UI App.", messages[1]);
        }
        var package = Assert.Single(device.Packages);
        Assert.Equal("PK apk", Encoding.ASCII.GetString(package.Apk));
        // The adb install flags: replace, allow test packages, allow downgrade.
        Assert.Equal(new[] { "-r", "-t", "-d" }, package.Flags);
        Assert.Contains("100%", messages);
        Assert.Equal(1, device.Reboots);
    }

    [Fact]
    public async Task FailedInstallStillRebootsAndMissingFirmwareIsRefused()
    {
        var manifest = Store(1, 9);
        // The constructor checks the manifest for the hardware version and throws before any
        // device is touched.
        Assert.Throws<DeviceVersionManifestException>(() => new UpdateLmgsApp(2, manifest)); // no hardware version 2
        var update = new UpdateLmgsApp(1, manifest);
        // SaveEncryptedFile stores files with an .lfw suffix, so this removes the app from the
        // store and the install fails.
        File.Delete(Path.Combine(firmwareDir, "ui.apk.lfw"));
        var device = Plug();

        Assert.False(await update.Execute(await Connect(), progress, CancellationToken.None));
        Assert.Empty(device.Packages);
        Assert.Equal("Update failed. Rebooting device...", messages.Last());
        Assert.Equal(1, device.Reboots);
    }
}
