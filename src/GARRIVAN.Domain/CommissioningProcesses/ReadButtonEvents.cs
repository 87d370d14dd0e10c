/*
 * Reads every button-event slot of a group device over IRB, one request per slot, and passes each
 * reply to ParseButtonEvents. Execute checks cancellation and firmware, then runs ReadButtonEvent
 * for slots 0 through MaxButtonEventCount minus one and stops at the first failure.
 * ReadButtonEvent can also be called alone to read a single slot.
 */
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class ReadButtonEvents : ICommissioningProcess
    {
        private readonly Device device;
        private readonly IBridge bridge;
        private readonly IIrbConnection connection;
        private readonly uint source;

        public ReadButtonEvents(Device device, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111u)
        {
            this.device = device ?? throw new ArgumentNullException();
            // The device must carry an IBridge component; the first one found is used, and if
            // there is none the constructor throws ArgumentException.
            bridge = device.GetComponents<IBridge>().FirstOrDefault();
            this.connection = connection ?? throw new ArgumentNullException();
            if (bridge == null)
            {
                throw new ArgumentException("Cannot read button event params: device is not a group device");
            }
            source = sourceSerialNumber;
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new TaskCanceledException();
            }

            // Firmware below the minimum network-groups version only reports a warning and returns
            // true, so a calling sequence carries on without button events.
            if (device.FirmwareVersion < Bridge.MinimumNetworkGroupsFirmware)
            {
                // skip
                progress?.Report("Warning: Button Event Params not read. Please update firmware to use this feature.");
                return true;
            }

            // Cancellation is checked before each slot, so a cancel between slots throws before
            // the next request goes out. With MaxButtonEventCount 0 the loop never runs and
            // Execute returns true.
            for (byte i = 0; i < bridge.MaxButtonEventCount; i++)
            {
                if (token.IsCancellationRequested)
                {
                    progress?.Report(ProgressMessage.Canceled);
                    throw new TaskCanceledException();
                }


                if (!(await ReadButtonEvent(i, progress, token)))
                {
                    return false;
                }
            }

            return true;
        }

        public async Task<bool> ReadButtonEvent(byte slotIndex, IProgress<string> progress, CancellationToken token)
        {
            var msgTo = (device.Identity as IIrbDeviceIdentity).SerialNumber;
            IrbMessageBuilder builder = new IrbMessageBuilder(source,
                msgTo, IrbFunctionCodeEnum.ReadRequest,
                IrbSFC.ButtonEvents)
            {
                Payload = { slotIndex }
            };

            progress?.Report(ProgressMessage.Reading(IrbSFC.ButtonEvents, device, $"(Slot {slotIndex})"));
            var response = await connection.SendRequest(builder.ToMessage(), token);
            // The reply must echo the requested slot in payload byte 1; no reply or a mismatch
            // returns false, which ends Execute's loop.
            if (response == IrbMessage.NullMessage || response.Payload[1] != slotIndex)
            {
                return false;
            }

            return new ParseButtonEvents(device).Parse(response, progress);
        }
    }
}
