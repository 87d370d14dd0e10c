/*
 * Writes a shade's calibration to its device as one SetValue message. The fields go in this order:
 * channel, up and down limits, soft landing, gear ratio, motor speed and polarity, inverted
 * openness, four tug presets and the lock level. The constructor pulls the single Load and MCA
 * from the device, and Execute builds the payload from their current values, waits for an
 * acknowledgement and returns it. ParseShadeCalibrationParameter reads these fields back in the
 * same order.
 */
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class SendShadeCalibrationParameter : ICommissioningProcess
    {
        private readonly Load load;
        private readonly Device device;
        private readonly MCA mca;
        private readonly IIrbConnection connection;
        private readonly uint source;

        public SendShadeCalibrationParameter(Device device, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            // Single throws if the device has no Load or MCA, or more than one; these lookups run
            // before the connection null check.
            this.load = device.GetComponents<Load>().Single();
            this.mca = device.GetComponents<MCA>().Single();
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.source = sourceSerialNumber;
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);

                throw new TaskCanceledException();
            }

            var sfc = IrbSFC.MCAWriteSoftLimittingWithPNSSetting;
            progress?.Report(ProgressMessage.Sending(sfc, device));
            var builder = new IrbMessageBuilder(source, ((IIrbDeviceIdentity)device.Identity).SerialNumber, IrbFunctionCodeEnum.SetValue, sfc);
            builder.Payload.Add(load.ChannelID);//The channel number where the shade is connected
            // Limits are cast to UInt16 before encoding, so a negative tick count such as -1 goes
            // out as 65535.
            builder.Payload.AddRange(IrbArray.ToBytes((UInt16)mca.UpperLimitTicks));//The up limit of the shade
            builder.Payload.AddRange(IrbArray.ToBytes((UInt16)mca.LowerLimitTicks));//The down limit of the shade
            builder.Payload.Add(Convert.ToByte(mca.SoftLanding));//It indicates if the soft landing mode is On or Off: - 0: Off-1: On
            // Device types are compared as integers; any type other than MCA140 gets the MCA173
            // ratio.
            if ((int)mca.Device.DeviceType == (int)DeviceTypes.DeviceType.MCA140)
            {
                builder.Payload.Add(MCA.MCA140GearRatio); //Gear Ratio for the MCA140
            }
            else
            {
                builder.Payload.Add(MCA.MCA173GearRatio); //Gear Ratio for the MCA173
            }

            builder.Payload.Add((byte)mca.MotorSpeed);
            builder.Payload.Add((byte)mca.MotorPolarity);
            // Openness is inverted, so 70 is sent as 30.
            builder.Payload.Add((byte)(100 - mca.ShadeOpenness));
            builder.Payload.Add(mca.TugPresetLevel1);
            builder.Payload.Add(mca.TugPresetLevel2);
            builder.Payload.Add(mca.TugPresetLevel3);
            builder.Payload.Add(mca.TugPresetLevel4);
            builder.Payload.Add((byte)mca.PnsLockLevel);

            // A missing acknowledgement reports a failed send; the ack result is returned either
            // way.
            bool ack = await connection.SendWaitForAck(builder.ToMessage(), token);
            if (!ack)
            {
                progress?.Report(ProgressMessage.FailedSending(sfc, device));
            }

            return ack;
        }
    }
}
