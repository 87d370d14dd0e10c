using System.IO;
using GARRIVAN.Bacnet;
using GARRIVAN.DeviceFirmware;
using GARRIVAN.DeviceTypes.Enums;
using GARRIVAN.Domain.CommissioningProcesses;
using GARRIVAN.Irb;
using StandInDevices;
using Xunit;

namespace GARRIVAN.Tests.Domain;

// Firmware and EEPROM through the bootloader of the stand-in BACnet device's IRB devices.
[Collection("DeviceFirmware")]
public class BootloaderTests : IDisposable
{
    /// <summary>
    /// Every device started here carries one IRB device with this serial.
    /// </summary>
    const uint Serial = 0x00C0FFEEu;
    readonly string dir = Path.Combine(Path.GetTempPath(), "boottest-" + Guid.NewGuid().ToString("N"));
    readonly List<IDisposable> started = new();

    class Log : List<string>, IProgress<string>
    {
        /// <summary>
        /// Reports may arrive from other threads, so adding is locked.
        /// </summary>
        public void Report(string value) { lock (this) Add(value); }
    }

    public BootloaderTests() => Directory.CreateDirectory(dir);

    public void Dispose()
    {
        started.ForEach(d => d.Dispose());
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// This builds an Intel HEX data record: the length, a big-endian 16-bit address, type 0, the
    /// data, then the checksum. For 16 bytes at 0x100, the record starts ":10010000".
    /// </summary>
    static string Record(int address, byte[] data)
    {
        byte[] bytes = new byte[] { (byte)data.Length, (byte)(address >> 8), (byte)address, 0 }.Concat(data).ToArray();
        // The checksum is the low byte of the negated sum, so all record bytes plus the checksum
        // add up to 0 modulo 256.
        return ":" + BitConverter.ToString(bytes).Replace("-", "") + ((byte)-bytes.Sum(b => b)).ToString("X2") + "\n";
    }

    /// <summary>
    /// A different seed gives each buffer different bytes, and values wrap at 256.
    /// </summary>
    static byte[] Bytes(int count, int seed) => Enumerable.Range(0, count).Select(i => (byte)(i * 7 + seed)).ToArray();

    // A 1 KiB processor with 64-byte pages and 64 bytes of EEPROM; the image sets bytes in pages 0, 4 and 14.
    ProcessorDefinition Definition()
    {
        File.WriteAllText(Path.Combine(dir, "part.xml"),
            "<AVRPART><ADMIN><SIGNATURE><ADDR000>$1E</ADDR000><ADDR001>$95</ADDR001><ADDR002>$0F</ADDR002></SIGNATURE></ADMIN>" +
            "<MEMORY><PROG_FLASH>1024</PROG_FLASH><EEPROM>64</EEPROM><BOOT_CONFIG><PAGESIZE>32</PAGESIZE></BOOT_CONFIG></MEMORY></AVRPART>");
        // ":00000001FF" is the end-of-file record.
        File.WriteAllText(Path.Combine(dir, "fw.hex"), Record(0, Bytes(16, 1)) + Record(0x100, Bytes(40, 2)) + Record(0x3A0, Bytes(16, 3)) + ":00000001FF\n");
        File.WriteAllText(Path.Combine(dir, "ee.hex"), Record(0, Bytes(20, 4)) + ":00000001FF\n");
        // ClassID and TypeID are taken from LMSW_101 and Hardware is 1, matching the lookup
        // GetLatestDefinition(1, LMSW_101).
        File.WriteAllText(Path.Combine(dir, DeviceVersionManifest.MANIFEST_FILE),
            $"<DeviceVersionManifest><Device ClassID='{(int)DeviceTypeEnum.LMSW_101.GetDeviceClass()}' TypeID='{(int)DeviceTypeEnum.LMSW_101}' Hardware='1'>" +
            "<Firmware Interface='2' Feature='3'><Flash>fw.hex</Flash><EEPROM>ee.hex</EEPROM><PartDescription>part.xml</PartDescription><FlashAddress>400</FlashAddress></Firmware>" +
            "</Device></DeviceVersionManifest>");
        return DeviceVersionManifest.refreshInstance(dir, false).GetLatestDefinition(1, DeviceTypeEnum.LMSW_101);
    }

    (BacnetStandInDevice, BACnetIrbConnection) Start(uint instance, BacnetStandInDevice.Bootloader bootloader)
    {
        var device = BacnetStandInDevice.Start(instance);
        device.IrbDevices.Add(Serial);
        device.Bootloaders[Serial] = bootloader;
        var connection = new BacnetConnection(new BacnetIrbClient("127.0.0.1", device.Port, 2000, 2), instance);
        // The connection is disposed before its device.
        started.AddRange([connection, device]);
        return (device, new BACnetIrbConnection(connection));
    }

    [Fact]
    public async Task WritesFirmwareAndEepromFromAHexFile()
    {
        var definition = Definition();
        byte[] image = definition.GetHexFlashData();
        var bootloader = new BacnetStandInDevice.Bootloader(1024, 64, 64);
        // 0x200 / 64 is page 8. The new image leaves that page blank, so the old bytes there must
        // be rewritten.
        Bytes(64, 9).CopyTo(bootloader.Flash, 0x200); // an older image left a page the new one leaves blank
        var (device, irb) = Start(4101, bootloader);
        var log = new Log();

        Assert.True(await new WiredWriteFirmware(new SerialNumber(Serial), definition, image, irb, doDelay: false).Execute(log, default));

        // The whole flash must equal the image, including page 8.
        Assert.Equal(image, bootloader.Flash);
        Assert.Equal(Bytes(20, 4), bootloader.Eeprom.Take(20));
        Assert.Contains($"[{new SerialNumber(Serial)}]: MD5 checksum did not match...", log); // page 8 was rewritten
        // The device restarts exactly once, leaves the bootloader and is no longer silenced.
        Assert.Equal(1, bootloader.Restarts);
        Assert.Null(device.InBootloader);
        Assert.False(device.Silenced);
    }

    [Fact]
    public async Task FirmwareFailsOnADeviceThatNeverEntersItsBootloaderHasAnUnknownVersionOrTooSmallAnEeprom()
    {
        var definition = Definition();
        byte[] image = definition.GetHexFlashData();
        var (device, irb) = Start(4102, new BacnetStandInDevice.Bootloader(1024, 64, 64));
        var old = new BacnetStandInDevice.Bootloader(1024, 64, 64) { Version = 15 };
        var (oldDevice, oldIrb) = Start(4103, old);
        var (smallDevice, smallIrb) = Start(4105, new BacnetStandInDevice.Bootloader(1024, 16, 64)); // EEPROM too small for the data
        Log log = new(), oldLog = new(), smallLog = new();

        // The three writes run at once on separate devices, each with its own log.
        var results = await Task.WhenAll(
            new WiredWriteFirmware(new SerialNumber(Serial + 1), definition, image, irb, doDelay: false).Execute(log, default),
            new WiredWriteFirmware(new SerialNumber(Serial), definition, image, oldIrb, doDelay: false).Execute(oldLog, default),
            new WiredWriteFirmware(new SerialNumber(Serial), definition, image, smallIrb, doDelay: false).Execute(smallLog, default));

        Assert.Equal(new[] { false, false, false }, results);
        Assert.Contains($"[{new SerialNumber(Serial)}]: Failed writing EEPROM.", smallLog);
        Assert.Contains($"[{new SerialNumber(Serial + 1)}]: Device did not enter bootloader mode...", log);
        Assert.Null(device.InBootloader);
        Assert.Contains($"[{new SerialNumber(Serial)}]: Invalid bootloader version 15", oldLog);
        // An unknown bootloader version stops the write before any flash byte changes, so the
        // flash stays all 0xFF.
        Assert.All(old.Flash, b => Assert.Equal(0xFF, b));
        Assert.False(device.Silenced || oldDevice.Silenced || smallDevice.Silenced); // every end lifts the silence
    }

    [Fact]
    public async Task WritesAndVerifiesEepromOnBootloader16()
    {
        var bootloader = new BacnetStandInDevice.Bootloader(1024, 128, 64) { Version = 16 };
        var (device, irb) = Start(4104, bootloader);
        var id = new SerialNumber(Serial);
        // 97 bytes is one full 64-byte page plus 33 bytes, so the data ends in a partial second
        // page.
        byte[] data = Bytes(97, 5);
        data[96] = 0x45; // the last page's last chunk is this byte alone: sent twice, it would read as 'E' (exit)

        // Entering the bootloader comes first, and the restart at the end leaves it again.
        Assert.True(await new WiredInitializeProcessor(id, irb, doDelay: false).Execute(null, default));
        Assert.True(await new WiredWriteEEPROM(id, data, 16, 64, 0, irb).Execute(null, default));
        Assert.Equal(data, bootloader.Eeprom.Take(97));
        Assert.True(await new WiredRestartProcessor(id, irb).Execute(null, default));
        Assert.Null(device.InBootloader);
    }
}
