/*
 * Decodes a shade statistics reply, taking only the travel time from bytes 10-11 into the device's
 * first MCA component, and reports a failed read when no reply came.
 */
using GARRIVAN.Irb;
using System.Linq;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class ParseShadeStatistics : IIrbParser
    {
        private readonly Device device;

        public ParseShadeStatistics(Device device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
        }

        public bool Parse(IrbMessage message, IProgress<string> progress)
        {
            if (message == IrbMessage.NullMessage)
            {
                progress?.Report(ProgressMessage.FailedReading(IrbSFC.ShadeStatistics, device));

                return false;
            }

            var mca = device.GetComponents<GARRIVAN.Domain.Components.DeviceComponents.MCA>().First();
            // A big-endian pair read through a hex string, so 0x00 and 0x64 give 100.
            mca.ShadeTravelTime = Convert.ToInt16("0x" + message.Payload[10].ToString("X2") + message.Payload[11].ToString("X2"), 16);

            return true;
        }
    }
}
