/*
 * Decodes a shade calibration reply into the device's first MCA component. It reads the fields
 * that SendShadeCalibrationParameter writes, each one index higher than in that write payload. So
 * byte 7, where the write puts the gear ratio, is left unread.
 */
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using System.Linq;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class ParseShadeCalibrationParameter : IIrbParser
    {
        private readonly Device device;

        public ParseShadeCalibrationParameter(Device device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
        }

        public bool Parse(IrbMessage message, IProgress<string> progress)
        {
            // A missing reply reports a failed read and returns false, leaving the MCA untouched.
            if (message == IrbMessage.NullMessage)
            {
                progress?.Report(ProgressMessage.FailedReading(IrbSFC.MCAReadSoftLimittingWithPNSSetting, device));

                return false;
            }

            var mca = device.GetComponents<MCA>().First();
            // Bytes 2-3 are joined big-endian through a hex string: 0x01 and 0x2C give "0x012C",
            // which is 300.
            mca.UpperLimitTicks = Convert.ToInt16("0x" + message.Payload[2].ToString("X2") + message.Payload[3].ToString("X2"), 16);
            mca.LowerLimitTicks = Convert.ToInt16("0x" + message.Payload[4].ToString("X2") + message.Payload[5].ToString("X2"), 16);
            mca.SoftLanding = message.Payload[6] != 0;
            mca.MotorSpeed = (DeviceTypes.MotorSpeed)message.Payload[8];
            mca.MotorPolarity = (DeviceTypes.MotorDirection)message.Payload[9];
            // Openness is stored inverted: a reply byte of 30 gives 70, matching the 100-minus
            // step on the write side.
            mca.ShadeOpenness = (byte)(100 - message.Payload[10]);
            mca.SetTugLevel(1, message.Payload[11]);
            mca.SetTugLevel(2, message.Payload[12]);
            mca.SetTugLevel(3, message.Payload[13]);
            mca.SetTugLevel(4, message.Payload[14]);
            mca.PnsLockLevel = (DeviceTypes.PnSLockLevelEnum)message.Payload[15];

            return true;
        }
    }
}
