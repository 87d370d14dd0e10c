/*
 * Opens an ADB session with exactly one attached board of the expected model, and wraps the client
 * and device so the process classes can send commands to it. StartConnection first makes sure an
 * ADB server is running, starting the adb.exe shipped beside the application if none is. It then
 * lists the devices and throws if there are none, if there are several, or if the single device
 * has another model. The constructor is private, so StartConnection is the only way to get an
 * instance.
 */
using AdvancedSharpAdbClient;
using AdvancedSharpAdbClient.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Adb
{
    /// <summary>
    /// This class provides the API to communicate with the LMGS ADB server.
    /// </summary>
    public class LmgsUsbApiConsumer
    {
        private const string LMGS_BOARD_MODEL = "px30_evb";

        /// <summary>
        /// The process classes in this assembly read these two fields directly. The constructor
        /// sets both.
        /// </summary>
        internal AdbClient adbClient;
        internal DeviceData adbDevice;

        /// <summary>
        /// Points to an adb folder under the application's base directory. It is used only when no
        /// server is already running.
        /// </summary>
        private static string AdbPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"adb\adb.exe");

        private LmgsUsbApiConsumer(AdbClient client, DeviceData device)
        {
            adbClient = client;
            adbDevice = device;
        }

        /// <summary>
        /// Initializes a usb connection with the LMGS.
        /// </summary>
        /// <param name="progress">Object where progress messages can be reported</param>
        /// <param name="token">Cancellation token</param>
        /// <returns>Established connection with the LMGS</returns>
        /// <exception cref="Exception">Communication with the device failed</exception>
        public static async Task<LmgsUsbApiConsumer> StartConnection(
            IProgress<string> progress,
            CancellationToken token)
        {
            AdbServer server = AdbServer.Instance;
            AdbServerStatus status = server.GetStatus();
            if (!status.IsRunning)
            {
                StartServerResult result = await new AdbServer().StartServerAsync(AdbPath, false, token);
                // Any result other than a fresh start or a restart of an outdated daemon is
                // treated as failure, and the connection is aborted.
                if (result != StartServerResult.Started && result != StartServerResult.RestartedOutdatedDaemon)
                {
                    throw new Exception("Couldn't start ADB server");
                }
            }

            AdbClient client = new AdbClient();

            IEnumerable<DeviceData> adbDevices = await client.GetDevicesAsync(token);
            // An empty list and a list of two or more both throw, so the device taken below is the
            // only one attached.
            if (adbDevices.Count() == 0)
            {
                throw new Exception($"Could not detect any LMGS device.");
            }
            else if (adbDevices.Count() > 1)
            {
                throw new Exception($"Multiple android devices detected. Please disconnect all devices except this LMGS.");
            }

            DeviceData adbDevice = adbDevices.First();
            // The model string the device reports must match exactly. The error message includes
            // the device's name and model so the wrong device can be identified.
            if (adbDevice.Model != LMGS_BOARD_MODEL)
            {
                throw new Exception($"Could not detect LMGS. The only detected android device has name: [{adbDevice.Name}], model: [{adbDevice.Model}]");
            }

            return new LmgsUsbApiConsumer(client, adbDevice);
        }
    }
}
