/*
 * Decodes a switch LED reply into the device's first Switch component; a missing or short reply
 * returns false without any progress report.
 */
using GARRIVAN.Irb;
using System.Linq;
using GARRIVAN.Domain.Components.DeviceComponents;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class ParseSwitchParams : IIrbParser
    {
        private readonly Device device;

        public ParseSwitchParams(Device device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
        }

        public bool Parse(IrbMessage message, IProgress<string> progress)
        {
            // The length check covers only indices 0-3; byte 4 is read only when it is present.
            if (message == IrbMessage.NullMessage || message.PayloadLength < 4)
            {
                return false;
            }

            var switchComponent = device.GetComponents<Switch>().First();
            // Byte 0 is skipped; the LED level starts at byte 1.
            switchComponent.OnLEDLevel = (DeviceTypes.OnLEDLevelEnum)message.Payload[1];
            switchComponent.IsOffLEDLit = message.Payload[2] != 0;
            switchComponent.IsFollowKeyLock = message.Payload[3] != 0;
            // Local lock needs byte 3 to be exactly 1 and a byte 4 equal to 1; with payload
            // [0,2,0,1] it is false even though IsFollowKeyLock is true.
            switchComponent.IsLocalLockEnabled = message.Payload[3] == 1 && message.PayloadLength > 4 && message.Payload[4] == 1;

            return true;
        }
    }
}
