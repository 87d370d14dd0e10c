/*
 * Replaces the board's custom screensaver image over ADB. ResetScreensaverLogo deletes every file
 * in the pictures folder whose base name is "screensaver", whatever its extension.
 * SendScreensaverLogo runs that reset first, then pushes the chosen local file to the same base
 * path with the local file's extension added. Both share the static path below, so the delete
 * pattern always covers the push destination. Both report status text through the progress object
 * and return false on cancellation or error instead of throwing; only a null api throws.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using AdvancedSharpAdbClient.DeviceCommands;
using AdvancedSharpAdbClient.Receivers;
using System.IO;

namespace GARRIVAN.Adb
{
    /// <summary>
    /// This process uses ADB to remove the old screensaver image of the LMGS and then replace it with a new one.
    /// </summary>
    public class SendScreensaverLogo : ILmgsUsbProcess
    {
        internal static readonly string screensaverFolder = "/sdcard/Pictures/";
        internal static readonly string screensaverNameWithoutExtension = "screensaver";
        /// <summary>
        /// Built from the two fields above during type initialization, giving
        /// "/sdcard/Pictures/screensaver". Static initializers run in textual order, so moving this
        /// line above them would combine null values.
        /// </summary>
        internal static string screensaverPathWithoutExtension = UnixPath.Combine(screensaverFolder, screensaverNameWithoutExtension);

        /// <summary>
        /// Local path of the image to push. It is opened at push time, so a missing file shows up
        /// there as a reported error.
        /// </summary>
        private readonly string filepath;

        // Constructor
        // Set the file that will be sent
        public SendScreensaverLogo(string filepath)
        {
            this.filepath = filepath;
        }

        public async Task<bool> Execute(LmgsUsbApiConsumer api, IProgress<string> progress, CancellationToken token)
        {
            if (api == null)
            {
                throw new ArgumentNullException(nameof(api));
            }

            // Deleting first matters when the extension changes. Pushing screensaver.jpg over an
            // older screensaver.png would otherwise leave both files on the device. If the delete
            // fails, nothing is pushed.
            ResetScreensaverLogo removeOldFileProcess = new ResetScreensaverLogo();
            if (!await removeOldFileProcess.Execute(api, progress, token))
            {
                return false;
            }

            // Checked again because the token may have been cancelled while the delete was
            // running.
            if (token.IsCancellationRequested)
            {
                progress?.Report("This task has been canceled.");
                return false;
            }

            try
            {
                // GetExtension keeps the dot, so "logo.png" gives ".png" and the target becomes
                // "/sdcard/Pictures/screensaver.png". A file with no extension is pushed to the
                // bare base path.
                string extension = Path.GetExtension(filepath);

                progress?.Report("Sending new screensaver image...");

                using (FileStream stream = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                {
                    // Sets all nine read, write and execute bits for user, group and other, which
                    // is mode 0777 on the device.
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
                    // The local file's last write time becomes the modification time recorded for
                    // the pushed copy.
                    DateTimeOffset lastWriteTime = new FileInfo(filepath).LastWriteTime;

                    // Push progress passes through AdbCompletionPercentReceiver, so the caller
                    // sees only 10% steps.
                    await api.adbClient.PushAsync(api.adbDevice,
                        screensaverPathWithoutExtension + extension,
                        stream,
                        readWritePermissionMask,
                        lastWriteTime,
                        new AdbCompletionPercentReceiver(progress),
                        token);
                }
            }
            catch (TaskCanceledException)
            {
                progress?.Report("This task has been canceled.");
                return false;
            }
            catch (Exception e)
            {
                // Appends any inner exception message in parentheses, producing for example
                // "Error: Unexpected exception: Outer (Inner)".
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
    }

    /// <summary>
    /// This process removes the existing screensaver image from the LMGS.
    /// </summary>
    public class ResetScreensaverLogo : ILmgsUsbProcess
    {
        public async Task<bool> Execute(LmgsUsbApiConsumer api, IProgress<string> progress, CancellationToken token)
        {
            if (api == null)
            {
                throw new ArgumentNullException(nameof(api));
            }

            if (token.IsCancellationRequested)
            {
                progress?.Report("This task has been canceled.");
                return false;
            }

            // Forwards each line the shell command prints to the progress object, so rm's own
            // output appears alongside the status messages.
            FunctionOutputReceiver receiver = new FunctionOutputReceiver(new Func<string, bool>(s =>
            {
                progress?.Report(s);
                return true;
            }));
            try
            {
                progress?.Report("Removing old custom screensaver image...");
                // The shell expands the trailing ".*" to every extension. Because of -f, rm does
                // not complain when no file matches.
                await api.adbClient.ExecuteShellCommandAsync(api.adbDevice,
                    "rm -f " + SendScreensaverLogo.screensaverPathWithoutExtension + ".*",
                    receiver,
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

            // Reached only when the command call itself did not throw. The shell's exit status is
            // not checked.
            progress?.Report("Successfully removed old custom screensaver image.");
            return true;
        }
    }
}
