using System.IO;
using System.Text;
using GARRIVAN.DeviceFirmware;
using GARRIVAN.DeviceTypes.Enums;
using Xunit;

namespace GARRIVAN.Tests.Firmware;

// The manifest instance and the firmware directory are static: tests using them share this collection.
[Collection("DeviceFirmware")]
public class DeviceFirmwareTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own empty firmware
    /// directory. Dispose deletes it.
    /// </summary>
    readonly string defaultDir = NewDir();

    public DeviceFirmwareTests()
    {
        // The default directory is static. It must be reset before any manifest is read, or a test
        // would see the previous test's files.
        DeviceVersionManifest.defaultFirmwareDirectory = defaultDir;
    }

    public void Dispose() => Directory.Delete(defaultDir, true);

    static string NewDir()
    {
        var dir = Path.Combine(Path.GetTempPath(), "fwtest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// Builds one manifest Device element. ClassID is taken from the type's device class, so it
    /// always matches TypeID.
    /// </summary>
    static string Device(DeviceTypeEnum type, int hw, params string[] firmware) =>
        $"<Device ClassID='{(int)type.GetDeviceClass()}' TypeID='{(int)type}' Hardware='{hw}'>{string.Concat(firmware)}</Device>";

    static void WriteManifest(string dir, string file, params string[] devices) =>
        File.WriteAllText(Path.Combine(dir, file), "<DeviceVersionManifest>" + string.Concat(devices) + "</DeviceVersionManifest>");

    // A signed image as FirmwareVerification reads it: image, signature, its length, marker.
    static byte[] Signed(byte[] image) =>
        image.Concat(new byte[] { 9, 9, 9, 9 }).Concat(BitConverter.GetBytes(4)).Concat(Encoding.ASCII.GetBytes("GRVSIGN1")).ToArray();

    [Fact]
    public void ManifestGivesLatestDefinitionAndTakesUpdates()
    {
        var importedDir = NewDir();
        try
        {
            WriteManifest(defaultDir, DeviceVersionManifest.MANIFEST_FILE,
                Device(DeviceTypeEnum.LMRC_101, 1, "<Firmware Interface='3' Feature='0'><Flash>rc.hex</Flash></Firmware>"));
            WriteManifest(importedDir, DeviceVersionManifest.MANIFEST_FILE,
                Device(DeviceTypeEnum.LMSW_101, 1, "<Firmware Interface='1' Feature='0'><Flash>a.hex</Flash></Firmware>",
                                                 "<Firmware Interface='1' Feature='2'><Flash>b.hex</Flash><FlashAddress>7C00</FlashAddress></Firmware>"),
                Device(DeviceTypeEnum.LMSW_101, 2, "<Firmware Interface='2' Feature='5'><Flash>c.hex</Flash></Firmware>"));

            // The manifest is read from the imported directory. Files it does not list are
            // resolved from the default directory, as with rc.hex.
            var manifest = DeviceVersionManifest.getInstance(importedDir);
            var hw1 = manifest.GetLatestDefinition(1, DeviceTypeEnum.LMSW_101);
            // The version is Interface.Feature of the highest entry for that hardware: of 1.0 and
            // 1.2, 1.2 wins.
            Assert.Equal(new Version(1, 2), hw1.Version);
            Assert.Equal(Path.Combine(importedDir, "b.hex"), hw1.FlashFilename);
            // FlashAddress is read as hex, so 7C00 becomes EndAddr 0x7C00.
            Assert.Equal(0x7C00u, hw1.EndAddr);
            Assert.Equal(new Version(2, 5), manifest.GetLatestDefinition(0, DeviceTypeEnum.LMSW_101).Version); // 0: highest hardware
            Assert.Equal(Path.Combine(defaultDir, "rc.hex"), manifest.GetLatestDefinition(1, DeviceTypeEnum.LMRC_101).FlashFilename); // production fallback
            Assert.Null(manifest.GetLatestDefinition(1, DeviceTypeEnum.LMSW_102));
            Assert.Equal(new[] { new Version(1, 0) }, manifest.GetHardwareVersionsForDeviceFile(DeviceTypeEnum.LMSW_101, "b.hex")); // the latest entry's file

            // The new entry's file resolves in the default directory, not the imported one.
            // refreshInstance is needed before the entry can be read back.
            Assert.True(manifest.UpdateDeviceDefinition(DeviceTypeEnum.LMSW_102.GetDeviceClass(), DeviceTypeEnum.LMSW_102, 1, 4, 1, "new.hex"));
            var added = DeviceVersionManifest.refreshInstance().GetLatestDefinition(1, DeviceTypeEnum.LMSW_102);
            Assert.Equal(new Version(4, 1), added.Version);
            Assert.Equal(Path.Combine(defaultDir, "new.hex"), added.FlashFilename);
        }
        finally { Directory.Delete(importedDir, true); }
    }

    [Fact]
    public void LoadsHexBinAndEepromData()
    {
        // Signature bytes come from the $-prefixed hex values. PROG_FLASH 32 sets the flash image
        // length, and PAGESIZE 4 reads back as PageSize 8.
        File.WriteAllText(Path.Combine(defaultDir, "part.xml"),
            "<AVRPART><ADMIN><SIGNATURE><ADDR000>$1E</ADDR000><ADDR001>$95</ADDR001><ADDR002>$0F</ADDR002></SIGNATURE></ADMIN>" +
            "<MEMORY><PROG_FLASH>32</PROG_FLASH><EEPROM>16</EEPROM><BOOT_CONFIG><PAGESIZE>4</PAGESIZE></BOOT_CONFIG></MEMORY></AVRPART>");
        // The records put four bytes at 0 and, after an extended-address record of 0, two bytes at
        // 0x10. Every byte not written reads as 0xFF.
        File.WriteAllText(Path.Combine(defaultDir, "fw.hex"), ":0400000001020304F2\n:020000040000FA\n:02001000AABB89\n:00000001FF\n");
        File.WriteAllText(Path.Combine(defaultDir, "ee.hex"), ":0300000011223397\n:00000001FF\n");
        File.WriteAllBytes(Path.Combine(defaultDir, "fw.bin"), Signed(new byte[] { 5, 6, 7 }));
        File.WriteAllText(Path.Combine(defaultDir, "bad.hex"), ":0400000001020304F3\n:00000001FF\n");
        WriteManifest(defaultDir, DeviceVersionManifest.MANIFEST_FILE,
            Device(DeviceTypeEnum.LMSW_101, 1, "<Firmware Interface='1' Feature='0'><Flash>fw.hex</Flash><EEPROM>ee.hex</EEPROM><PartDescription>part.xml</PartDescription></Firmware>"),
            Device(DeviceTypeEnum.LMSW_101, 2, "<Firmware Interface='1' Feature='0'><Flash>fw.bin</Flash></Firmware>"),
            Device(DeviceTypeEnum.LMSW_101, 3, "<Firmware Interface='1' Feature='0'><Flash>bad.hex</Flash><PartDescription>part.xml</PartDescription></Firmware>"));
        // Re-reads the manifest written just above. The cached instance would not see it.
        var manifest = DeviceVersionManifest.refreshInstance();

        var hex = manifest.GetLatestDefinition(1, DeviceTypeEnum.LMSW_101);
        Assert.Equal(new byte[] { 0x1E, 0x95, 0x0F }, hex.Signatures[0]);
        Assert.Equal(8u, hex.PageSize);
        var flash = hex.GetHexFlashData();
        Assert.Equal(32, flash.Length);
        Assert.Equal(new byte[] { 1, 2, 3, 4, 0xFF }, flash.Take(5));
        Assert.Equal(new byte[] { 0xAA, 0xBB, 0xFF }, flash.Skip(16).Take(3));
        Assert.Equal(new byte[] { 0x11, 0x22, 0x33 }, hex.GetEEPROMData()); // cut to the bytes the file holds

        Assert.Equal(new byte[] { 5, 6, 7 }, manifest.GetLatestDefinition(2, DeviceTypeEnum.LMSW_101).GetBinFlashData()); // verification info stripped

        var error = Assert.Throws<DeviceVersionManifestException>(() => manifest.GetLatestDefinition(3, DeviceTypeEnum.LMSW_101).GetHexFlashData());
        Assert.Equal(1, Assert.IsType<HexParserException>(error.InnerException).LineNumber);
    }

    [Fact]
    public void LocalStoreSavesReadsAndClears()
    {
        var firmware = new byte[] { 0x3A, 0x30, 0x00, 0xFF, 0x42 };
        // Both names land in the same stored file, dl.bin plus the encryption extension. The
        // second, shorter write has to replace the first completely, or bytes of the first would
        // trail the firmware.
        FirmwareManagerLocal.SaveEncryptedFile("dl.bin", new MemoryStream(new byte[500]));
        FirmwareManagerLocal.SaveEncryptedFile("dl.bin.lfw", new MemoryStream(firmware)); // replaces the longer file
        var stored = Path.Combine(defaultDir, "dl.bin" + GARRIVAN.Security.FirmwareEncryption.EXTENSION);
        Assert.NotEqual(firmware, File.ReadAllBytes(stored));
        var read = new MemoryStream();
        using (var reader = FirmwareManagerLocal.GetStream(stored))
            reader.BaseStream.CopyTo(read);
        Assert.Equal(firmware, read.ToArray());
        var legacy = Path.Combine(defaultDir, "old.bin.enc"); // the placeholder legacy key and IV
        using (var des = System.Security.Cryptography.TripleDES.Create())
            File.WriteAllBytes(legacy, des.CreateEncryptor(Enumerable.Range(1, 24).Select(i => (byte)i).ToArray(), Enumerable.Range(1, 8).Select(i => (byte)i).ToArray()).TransformFinalBlock(firmware, 0, firmware.Length));
        read.SetLength(0);
        // With cryptoStream false, a TripleDES-encrypted .enc file is read back to its plaintext.
        using (var reader = FirmwareManagerLocal.GetStream(legacy, cryptoStream: false))
            reader.BaseStream.CopyTo(read);
        Assert.Equal(firmware, read.ToArray());

        File.WriteAllText(Path.Combine(defaultDir, "notes.txt"), "x");
        // A file in the firmware directory that is not a firmware file is refused with exactly
        // this message.
        Assert.Equal("Invalid firmware path", Assert.Throws<Exception>(() => FirmwareManagerLocal.GetStream(Path.Combine(defaultDir, "notes.txt"))).Message);

        File.WriteAllText(Path.Combine(defaultDir, "site.tar"), "x");
        WriteManifest(defaultDir, DeviceVersionManifest.MANIFEST_FILE,
            Device(DeviceTypeEnum.LMSW_101, 1, "<Firmware Interface='9' Feature='9'><Flash>dl.bin.lfw</Flash></Firmware>"));
        WriteManifest(defaultDir, DeviceVersionManifest.MANIFEST_DEFAULT_TEMPLATE_FILE);
        // Clearing deletes the stored firmware and the .tar but keeps other files. Afterwards the
        // manifest instance no longer lists the downloaded entry, and the template written above
        // is empty.
        FirmwareManagerLocal.ClearDownloadedFirmware();
        Assert.False(File.Exists(stored));
        Assert.False(File.Exists(Path.Combine(defaultDir, "site.tar")));
        Assert.True(File.Exists(Path.Combine(defaultDir, "notes.txt")));
        Assert.Null(DeviceVersionManifest.getInstance().GetLatestDefinition(1, DeviceTypeEnum.LMSW_101));
    }

    [Fact]
    public void UnsignedAndSignedImagesAreRefusedWithoutCertificate()
    {
        File.WriteAllBytes(Path.Combine(defaultDir, "plain.bin"), new byte[] { 1, 2, 3 });
        File.WriteAllBytes(Path.Combine(defaultDir, "signed.bin"), Signed(new byte[] { 1, 2, 3 }));
        WriteManifest(defaultDir, DeviceVersionManifest.MANIFEST_FILE,
            Device(DeviceTypeEnum.METERPULSE, 1, "<Firmware Interface='1' Feature='0'><Flash>plain.bin</Flash></Firmware>"),
            Device(DeviceTypeEnum.METERPULSE, 2, "<Firmware Interface='1' Feature='0'><Flash>signed.bin</Flash></Firmware>"),
            Device(DeviceTypeEnum.DALLAVIK100, 7, "<Firmware Interface='1' Feature='0'><Flash>plain.bin</Flash></Firmware>"));
        var manifest = DeviceVersionManifest.refreshInstance();

        // For these device types, images are refused while the definition is looked up, not later
        // when data is loaded. That holds whether the image is unsigned or signed.
        Assert.Throws<UnsignedFirmwareException>(() => manifest.GetLatestDefinition(1, DeviceTypeEnum.METERPULSE));
        Assert.Throws<UnsignedFirmwareException>(() => manifest.GetLatestDefinition(2, DeviceTypeEnum.METERPULSE));
        Assert.Throws<UnsignedFirmwareException>(() => manifest.GetLatestDefinition(0, DeviceTypeEnum.DALLAVIK100)); // 0: the hardware 7 entry, signed only
    }
}
