// Stand-in for the AdvancedSharpAdbClient library (not served here): the handle of the adb server.
// The server is AdbHost (TouchscreenDevice.cs), which runs in this process; no adb executable is
// started.
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using AdvancedSharpAdbClient.Models;
using Stubs.Adb;

namespace AdvancedSharpAdbClient
{
    public class AdbServer
    {
        public static AdbServer Instance { get; } = new AdbServer();

        public AdbServerStatus GetStatus() => new AdbServerStatus(AdbHost.IsRunning);

        /// <summary>
        /// Brings the server up when the adb executable is there; a missing executable throws.
        /// </summary>
        public Task<StartServerResult> StartServerAsync(string adbPath, bool restartServerIfNewer, CancellationToken cancellationToken)
        {
            return Task.Run(() =>
            {
                if (AdbHost.IsRunning)
                {
                    return StartServerResult.AlreadyRunning;
                }
                if (!File.Exists(adbPath))
                {
                    throw new FileNotFoundException("The adb server executable was not found.", adbPath);
                }
                AdbHost.IsRunning = true;
                return StartServerResult.Started;
            }, cancellationToken);
        }
    }
}

namespace AdvancedSharpAdbClient.Models
{
    public struct AdbServerStatus
    {
        public AdbServerStatus(bool isRunning) => IsRunning = isRunning;

        public bool IsRunning { get; }
    }

    public enum StartServerResult
    {
        Started,
        AlreadyRunning,
        RestartedOutdatedDaemon
    }
}
