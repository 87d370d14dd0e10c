/*
 * Updates the board's Android UI app and, for app versions 1.10 and later, also stages its
 * daughter board firmware on the device. The constructor picks the latest processor definitions
 * for both device types from the manifest for the given hardware version, and throws if either is
 * missing. Execute optionally clears and recreates the firmware folder, then pushes the flash
 * file, the part description file and a freshly built manifest into it. After that it broadcasts a
 * begin-update signal to the app, installs the APK and reboots. Each helper reports its own
 * messages and returns false instead of throwing. A staging failure returns before any reboot,
 * while once the install step starts the device is rebooted whatever the outcome.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using AdvancedSharpAdbClient.Receivers;
using GARRIVAN.DeviceTypes.Enums;
using GARRIVAN.DeviceFirmware;
using GARRIVAN.Security;
using AdvancedSharpAdbClient.DeviceCommands;

namespace GARRIVAN.Adb
{
    public class UpdateLmgsApp : ILmgsUsbProcess
    {
        /// <summary>
        /// Device-side folder that receives all three daughter board files. It is wiped and
        /// recreated on every update.
        /// </summary>
        internal static readonly string firmwareFolder = "/storage/emulated/0/FirmwareUpdates/";
        /// <summary>
        /// Resolved once in the constructor and never null afterwards, because the constructor
        /// throws instead.
        /// </summary>
        private readonly ProcessorDefinition daughterBoardPd;
        private readonly ProcessorDefinition androidPd;

        /// <summary>
        /// Fails fast by throwing, so Execute can assume both definitions exist.
        /// </summary>
        public UpdateLmgsApp(byte hardwareVersion, DeviceVersionManifest deviceVersionManifest)
        {
            if (deviceVersionManifest == null)
            {
                throw new ArgumentNullException(nameof(deviceVersionManifest));
            }
            // Asks for the latest LMGS_150 definition for this hardware version. The same lookup
            // with LMGS_150_UI below gives the APK.
            daughterBoardPd = deviceVersionManifest.GetLatestDefinition(hardwareVersion, DeviceTypeEnum.LMGS_150);
            if (daughterBoardPd == null)
            {
                throw new DeviceVersionManifestException("deviceVersionManifest does not contain LMGS daughter board firmware");
            }
            androidPd = deviceVersionManifest.GetLatestDefinition(hardwareVersion, DeviceTypeEnum.LMGS_150_UI);
            if (androidPd == null)
            {
                throw new DeviceVersionManifestException("deviceVersionManifest does not contain LMGS UI App file");
            }
        }

        public async Task<bool> Execute(LmgsUsbApiConsumer api, IProgress<string> progress, CancellationToken token)
        {
            if (api == null)
            {
                throw new ArgumentNullException(nameof(api));
            }

            // The target app version also decides below whether firmware files are staged.
            progress?.Report("Updating LMGS UI App to version " + androidPd.Version.ToString() + ".");

            // backwards compatibility - skip updating the daughterboard firmware if the Android app is too old to look for those files
            if (androidPd.Version >= new Version(1, 10))
            {
                progress?.Report("Updating LMGS Firmware to version " + daughterBoardPd.Version.ToString() + ".");
                // A staging failure returns immediately. The app install and the reboot are
                // skipped, and the device keeps its current app.
                if (!await SendDaughterboardFiles(api, progress, token))
                {
                    return false;
                }
            }
            else 
            {
                progress?.Report("Warning: This process only updates the LMGS UI App. You may also need to update its daughter board firmware using normal IRB bootloading.");
                progress?.Report("Note: In an upcoming version of the LMGS UI App, this process will update both halves of the device.");
            }
            
            // Runs whether or not firmware was staged.
            bool success = await UpdateApk(api, progress, token);

            if (success)
            {
                progress?.Report("Update complete. Rebooting device...");
            }
            else 
            {
                progress?.Report("Update failed. Rebooting device...");
            }
            // The reboot is attempted after both success and failure, but its own result is
            // ignored. Execute returns only the install result.
            await RebootDevice(api, progress, token);
            return success;
        }

        /// <summary>
        /// Runs these steps in order: wipe the folder, recreate it, push the flash file, the part
        /// description file and the manifest. It stops at the first step that returns false.
        /// </summary>
        private async Task<bool> SendDaughterboardFiles(LmgsUsbApiConsumer api, IProgress<string> progress, CancellationToken token)
        {
            progress?.Report("Clearing device's old daughter board firmware files...");
            // Deleting the whole folder removes firmware files left by an earlier update before
            // the new set is written.
            if (!await ExecuteShellCommand("rm -rf " + firmwareFolder, api, progress, token))
            {
                return false;
            }

            progress?.Report("Initializing device's firmware directory...");
            if (!await ExecuteShellCommand("mkdir " + firmwareFolder, api, progress, token))
            {
                return false;
            }

            try
            {
                // The exception thrown here lands in the general catch below, so a cancellation at
                // this point is reported with the error prefix.
                if (token.IsCancellationRequested)
                {
                    throw new TaskCanceledException();
                }

                progress?.Report("Sending daughter board firmware files (1/3)...");
                using (Stream stream = FirmwareManagerLocal.GetStream(daughterBoardPd.FlashFilename, true, true).BaseStream)
                {
                    // Files are stored on the device without the encryption suffix. The generated
                    // manifest uses the same trimmed names.
                    string filenameWithoutPath = TrimEncryptionExtension(daughterBoardPd.FlashName);
                    if (!await SendFile(stream, filenameWithoutPath, api, progress, token))
                    {
                        return false;
                    }
                }

                progress?.Report("Sending daughter board firmware files (2/3)...");
                using (Stream stream = FirmwareManagerLocal.GetStream(daughterBoardPd.PartDescriptionFilename, true, true).BaseStream)
                {
                    string filenameWithoutPath = TrimEncryptionExtension(daughterBoardPd.PartDescriptionName);
                    if (!await SendFile(stream, filenameWithoutPath, api, progress, token))
                    {
                        return false;
                    }
                }

                progress?.Report("Sending daughter board firmware files (3/3)...");
                // The manifest is generated locally from the empty template, not read from the
                // source manifest.
                using (Stream stream = await ConstructDVM())
                {
                    // MANIFEST_FILE is used as the device file name.
                    if (!await SendFile(stream, DeviceVersionManifest.MANIFEST_FILE, api, progress, token))
                    {
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                progress?.Report("Error: Unexpected exception: " + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs one shell command on the device and turns cancellation or an exception into a
        /// reported message and false. The command's exit status is not checked.
        /// </summary>
        private async Task<bool> ExecuteShellCommand(string command, LmgsUsbApiConsumer api, IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report("This task has been canceled.");
                return false;
            }

            // When progress is null, as for the broadcast in UpdateApk, the command's output is
            // discarded.
            FunctionOutputReceiver receiver = new FunctionOutputReceiver(new Func<string, bool>(s =>
            {
                progress?.Report(s);
                return true;
            }));
            
            try {
                await api.adbClient.ExecuteShellCommandAsync(api.adbDevice, command, receiver, token);
            }
            catch (TaskCanceledException)
            {
                progress?.Report("This task has been canceled.");
                return false;
            }
            catch (Exception e)
            {
                string extraErrorInfo = e.InnerException?.Message ?? "";
                if (!string.IsNullOrEmpty(extraErrorInfo))
                {
                    extraErrorInfo = " (" + extraErrorInfo + ")";
                }
                progress?.Report("Error: Unexpected exception: " + e.Message + extraErrorInfo);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Pushes a stream to firmwareFolder under the given name with mode 0777, using the current
        /// local time as the modification time.
        /// </summary>
        private async Task<bool> SendFile(Stream filestream, string filenameWithoutPath, LmgsUsbApiConsumer api, IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report("This task has been canceled.");
                return false;
            }

            try
            {
                // full-read-write permissions for user, group, other
                UnixFileMode readWritePermissionMask =
                    UnixFileMode.UserRead |
                    UnixFileMode.UserWrite |
                    UnixFileMode.UserExecute |
                    UnixFileMode.GroupRead |
                    UnixFileMode.GroupWrite |
                    UnixFileMode.GroupExecute |
                    UnixFileMode.OtherRead |
                    UnixFileMode.OtherWrite |
                    UnixFileMode.OtherExecute;
                
                // For example, the name "fw.hex" gives
                // "/storage/emulated/0/FirmwareUpdates/fw.hex", because UnixPath.Combine keeps
                // forward slashes.
                await api.adbClient.PushAsync(api.adbDevice, 
                    UnixPath.Combine(firmwareFolder, filenameWithoutPath),
                    filestream,
                    readWritePermissionMask,
                    DateTime.Now,
                    new AdbCompletionPercentReceiver(progress),
                    token);
            }
            catch (TaskCanceledException)
            {
                progress?.Report("This task has been canceled.");
                return false;
            }
            catch (Exception e)
            {
                string extraErrorInfo = e.InnerException?.Message ?? "";
                if (!string.IsNullOrEmpty(extraErrorInfo))
                {
                    extraErrorInfo = " (" + extraErrorInfo + ")";
                }
                progress?.Report("Error: Unexpected exception: " + e.Message + extraErrorInfo);
                return false;
            }

            return true;
        }

        /// <summary>
        /// First signals the app through an am broadcast, then streams the APK to the package
        /// installer. If the broadcast fails, no install is attempted.
        /// </summary>
        private async Task<bool> UpdateApk(LmgsUsbApiConsumer api, IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report("This task has been canceled.");
                return false;
            }

            progress?.Report("Signaling \"Begin App Update\"...");
            // Progress is passed as null, so only the status line above is shown, not the
            // broadcast's shell output.
            if (!await ExecuteShellCommand("am broadcast -a com.calberixgraphicswitchui.beginappupdate", api, null, token))
            {
                return false;
            }

            progress?.Report("Updating LMGS app...");
            try {
                using (Stream stream = FirmwareManagerLocal.GetStream(androidPd.FlashFilename, true, true).BaseStream)
                {
                    // InstallAsync takes an InstallProgressEventArgs callback, so the method group
                    // resolves to that Report overload and install progress shows in 10% steps.
                    AdbCompletionPercentReceiver adbCompletionPercentReceiver = new AdbCompletionPercentReceiver(progress);
                    // pm install flags: -r replaces the installed package, -t allows test packages
                    // and -d allows a version downgrade.
                    await api.adbClient.InstallAsync(
                        api.adbDevice, 
                        stream, 
                        adbCompletionPercentReceiver.Report, 
                        token, 
                        "-r", "-t", "-d");
                }
            }
            catch (TaskCanceledException)
            {
                progress?.Report("This task has been canceled.");
                return false;
            }
            catch (Exception e)
            {
                // Unlike the other helpers, this message leaves out any inner exception message.
                progress?.Report("Error: Unexpected exception: " + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A cancelled token skips the reboot entirely, and Execute ignores the false result.
        /// </summary>
        private async Task<bool> RebootDevice(LmgsUsbApiConsumer api, IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report("This task has been canceled.");
                return false;
            }

            try {
                await api.adbClient.RebootAsync("", api.adbDevice, token);
            }
            catch (Exception e)
            {
                progress?.Report("Error: Unexpected exception: " + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Strips the encryption extension only when the name ends with it, comparing
        /// case-sensitively. Any other name is returned unchanged.
        /// </summary>
        private string TrimEncryptionExtension(string filename)
        {
            if (filename.EndsWith(FirmwareEncryption.EXTENSION))
            {
                return filename.Substring(0, filename.Length - FirmwareEncryption.EXTENSION.Length);
            }
            else
            {
                return filename;
            }
        }

        /// <summary>
        /// Builds a manifest that describes only the daughter board files, then returns it in
        /// memory. Steps: create a unique temp folder, copy the empty template into it, add the
        /// LMGS_150 definition, read the file back and delete the folder.
        /// </summary>
        private async Task<Stream> ConstructDVM()
        {
            // A new GUID per call keeps concurrent or repeated runs from sharing a folder.
            string tempFolderPath = UnixPath.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString());

            Directory.CreateDirectory(tempFolderPath);
            string tempDvmFilepath = UnixPath.Combine(tempFolderPath, DeviceVersionManifest.MANIFEST_FILE);

            string dvmEmptyTemplatePath = UnixPath.Combine(DeviceVersionManifest.DefaultFirmwareDirectory, DeviceVersionManifest.MANIFEST_EMPTY_TEMPLATE_FILE);
            using (StreamReader emptyTemplateStream = FirmwareManagerLocal.GetStream(dvmEmptyTemplatePath, true, true))
            {
                using (StreamWriter tempWriter = new StreamWriter(tempDvmFilepath))
                {
                    // The template is copied as text, so the manifest instance below can load and
                    // rewrite it in place.
                    await tempWriter.WriteAsync(await emptyTemplateStream.ReadToEndAsync());
                }
            }

            // The definition gets the trimmed file names, so the device's manifest names exactly
            // the files pushed in steps one and two.
            if (!DeviceVersionManifest.getInstance(tempFolderPath, true).UpdateDeviceDefinition(
                DeviceTypeEnum.LMGS_150.GetDeviceClass(),
                DeviceTypeEnum.LMGS_150,
                daughterBoardPd.HardwareVersion,
                daughterBoardPd.InterfaceVersion,
                daughterBoardPd.FeatureVersion,
                TrimEncryptionExtension(daughterBoardPd.FlashName),
                String.Empty,
                TrimEncryptionExtension(daughterBoardPd.PartDescriptionName),
                String.Empty,
                true))
            {
                // The thrown exception is caught in SendDaughterboardFiles and reported there.
                throw new Exception("Failed setting up device's Device Version Manifest.");
            }

            byte [] data;
            // The file is read fully into memory so the temp folder can be deleted before the
            // stream is returned.
            using (Stream tempReader = FirmwareManagerLocal.GetStream(tempDvmFilepath, true, true).BaseStream)
            {
                data = new byte[tempReader.Length];
                await tempReader.ReadAsync(data, 0, (int)tempReader.Length);
            }
            Directory.Delete(tempFolderPath, true);

            // The returned stream starts at position zero over the buffered bytes, ready for
            // PushAsync to read.
            return new MemoryStream(data);
        }
    }
}
