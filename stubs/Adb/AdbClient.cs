// Stand-in for the AdvancedSharpAdbClient library (not served here): the client of the adb server,
// with the members the touchscreen code calls. Each call goes to the stand-in device in AdbHost
// (TouchscreenDevice.cs) and runs off the caller's thread; a cancelled token cancels the task.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AdvancedSharpAdbClient.Models;
using AdvancedSharpAdbClient.Receivers;
using Stubs.Adb;

namespace AdvancedSharpAdbClient
{
    public class AdbClient
    {
        public Task<IEnumerable<DeviceData>> GetDevicesAsync(CancellationToken cancellationToken)
        {
            return Task.Run(() =>
            {
                AdbHost.Connect();
                return AdbHost.Devices.Select(d => new DeviceData { Serial = d.Serial, Model = d.Model, Name = d.Name }).ToList().AsEnumerable();
            }, cancellationToken);
        }

        public Task ExecuteShellCommandAsync(DeviceData device, string command, FunctionOutputReceiver receiver, CancellationToken cancellationToken)
        {
            return Task.Run(() => receiver.AddOutput(AdbHost.Find(device).Shell(command)), cancellationToken);
        }

        public Task RebootAsync(string into, DeviceData device, CancellationToken cancellationToken)
        {
            return Task.Run(() => AdbHost.Find(device).Reboot(into), cancellationToken);
        }

        /// <summary>
        /// Reads the rest of the stream in 64 KiB pieces, telling progress after each.
        /// </summary>
        internal static byte[] Upload(Stream stream, Action<long, long> progress, CancellationToken cancellationToken)
        {
            long total = stream.Length - stream.Position;
            using (var received = new MemoryStream())
            {
                byte[] buffer = new byte[64 * 1024];
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    received.Write(buffer, 0, read);
                    progress(received.Length, total);
                }
                return received.ToArray();
            }
        }
    }
}

namespace AdvancedSharpAdbClient.DeviceCommands
{
    /// <summary>
    /// File sync and package manager commands on a device.
    /// </summary>
    public static class DeviceExtensions
    {
        public static Task PushAsync(this AdbClient client, DeviceData device, string remotePath, Stream stream, UnixFileMode permissions,
            DateTimeOffset timestamp, IProgress<SyncProgressChangedEventArgs> progress, CancellationToken cancellationToken)
        {
            return Task.Run(() =>
            {
                TouchscreenDevice target = AdbHost.Find(device);
                byte[] data = AdbClient.Upload(stream, (done, total) => progress?.Report(new SyncProgressChangedEventArgs(done, total)), cancellationToken);
                target.Push(remotePath, data, permissions, timestamp);
            }, cancellationToken);
        }

        public static Task InstallAsync(this AdbClient client, DeviceData device, Stream apk, Action<InstallProgressEventArgs> callback,
            CancellationToken cancellationToken, params string[] arguments)
        {
            return Task.Run(() =>
            {
                TouchscreenDevice target = AdbHost.Find(device);
                byte[] data = AdbClient.Upload(apk, (done, total) => callback?.Invoke(new InstallProgressEventArgs(total == 0 ? 100 : done * 100.0 / total)), cancellationToken);
                target.Install(data, arguments);
            }, cancellationToken);
        }
    }
}

namespace AdvancedSharpAdbClient.Receivers
{
    /// <summary>
    /// Hands each line of shell output to a function until the function returns false.
    /// </summary>
    public class FunctionOutputReceiver
    {
        private readonly Func<string, bool> function;

        public FunctionOutputReceiver(Func<string, bool> function)
        {
            this.function = function;
        }

        internal void AddOutput(IEnumerable<string> lines)
        {
            foreach (string line in lines)
            {
                if (!function(line))
                {
                    break;
                }
            }
        }
    }
}

namespace AdvancedSharpAdbClient.Models
{
    public class DeviceData
    {
        public string Serial { get; set; }
        public string Model { get; set; }
        public string Name { get; set; }
    }

    public class SyncProgressChangedEventArgs : EventArgs
    {
        public SyncProgressChangedEventArgs(long receivedBytesSize, long totalBytesToReceive)
        {
            ReceivedBytesSize = receivedBytesSize;
            TotalBytesToReceive = totalBytesToReceive;
        }

        public long ReceivedBytesSize { get; }
        public long TotalBytesToReceive { get; }
        public double ProgressPercentage => TotalBytesToReceive == 0 ? 100 : ReceivedBytesSize * 100.0 / TotalBytesToReceive;
    }

    public class InstallProgressEventArgs : EventArgs
    {
        public InstallProgressEventArgs(double uploadProgress) => UploadProgress = uploadProgress;

        public double UploadProgress { get; }
    }
}
