/*
 * Reads and writes a device's controller parameters over an IRB connection during commissioning.
 * ReadControllerParams sends a read-subfunction request for the controller-params subfunction and
 * passes the reply to ParseControllerParams. The parser copies payload bytes into the device's
 * single Controller component and into its room's active profile id. SendControllerParams builds a
 * write request from that same Controller and waits for an acknowledgement. Both processes check
 * the token once before any traffic and, if cancelled, report it and throw TaskCanceledException.
 */
using System;
using System.Threading;
using System.Linq;
using System.Threading.Tasks;
using GARRIVAN.Irb;
using GARRIVAN.DeviceTypes.Enums;
using GARRIVAN.Domain.Components.DeviceComponents;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class ReadControllerParams : ICommissioningProcess
    {
        private readonly Device device;
        private readonly IIrbConnection connection;
        /// <summary>
        /// When true, the parser leaves current, active profile and line voltage unchanged and
        /// refreshes only the other fields.
        /// </summary>
        private readonly bool polling;
        private readonly uint source;

        public ReadControllerParams(Device device, IIrbConnection connection, bool polling = false, uint sourceSerialNumber = 0xFFFF_1111)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.polling = polling;
            this.source = sourceSerialNumber;
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                // Cancellation is checked only here, before sending; after that the token is only
                // passed on to SendRequest.
                throw new TaskCanceledException();
            }

            progress?.Report(ProgressMessage.Reading(IrbSFC.ControllerParams, device));
            // The device identity must implement IIrbDeviceIdentity, because its serial number
            // addresses the request; source identifies the sender.
            var request = new IrbMessageBuilder(source, (device.Identity as IIrbDeviceIdentity).SerialNumber, IrbFunctionCodeEnum.ReadSubfunctionRequest, IrbSFC.ControllerParams);
            var response = await connection.SendRequest(request.ToMessage(), token);
            var parser = new ParseControllerParams(device, polling);
            // A false result means the reply was shorter than seven bytes; the method then reports
            // the failure and returns false rather than throwing.
            var success = parser.Parse(response, progress);

            if (!success)
            {
                progress?.Report(ProgressMessage.FailedReading(IrbSFC.ControllerParams, device));
            }

            return success;
        }
    }

    public class ParseControllerParams : IIrbParser
    {
        private readonly Device device;
        private readonly bool polling;

        public ParseControllerParams(Device device, bool polling = false)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.polling = polling;
        }

        /// <summary>
        /// Returns true whenever the base block is present, even if the optional extended fields
        /// are absent.
        /// </summary>
        public bool Parse(IrbMessage message, IProgress<string> progress)
        {
            int PAYLOAD_MIN_LENGTH = 7;

            // Shorter replies are rejected before any model value is changed.
            if (message.PayloadLength < PAYLOAD_MIN_LENGTH) { return false; }

            // Single() throws unless the device has exactly one Controller component.
            var controller = device.GetComponents<Controller>().Single();

            if (!polling)
            {
                // Byte 2 holds current in steps of 100 mA, so 12 becomes 1200; the largest byte,
                // 255, gives 25500, which fits in a ushort.
                controller.RawMilliAmps = (ushort)(message.Payload[2] * 100);
                device.Room.ActiveProfileId = (byte)(message.Payload[6] + 1); // profile id from IRB is 0-based, system uses 1-based for consistency with DTM
            }
            // Extended block: byte 7 is the power factor, offset 8 the line voltage, byte 10 the
            // watt change-of-value increment, and offset 11 the power in watts.
            if (message.PayloadLength > 7)
            {
                controller.PowerFactor = message.Payload[7];
                if (!polling)
                {
                    controller.LineVoltage = IrbArray.BytesToUShort(message, 8);
                }
                controller.WattIncrementCOV = message.Payload[10];
                controller.PowerInWatts = IrbArray.BytesToUShort(message, 11);

                if (message.PayloadLength > 13)
                {
                    // Byte 13 is cast straight to the BAS module enum.
                    controller.BASModule = (DeviceTypes.BASModuleEnum)message.Payload[13];

                    // starting with v6 of the device interface, there was a new parameter added at the end of this message
                    if(device.InterfaceVersion > 5 && message.PayloadLength > 17)
                    {
                        // Reads four bytes from offset 14; needs at least 18 payload bytes.
                        controller.PowerTotalizer = IrbArray.BytesToUInt(message, 14, 4);
                    }
                }
            }
            return true;
        }
    }

    public class SendControllerParams : ICommissioningProcess
    {
        private readonly Device device;
        private readonly IIrbConnection connection;
        private readonly uint source;

        public SendControllerParams(Device device, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF_1111)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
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
            var write = CreateMessage();

            progress?.Report(ProgressMessage.Sending(write.SubFunctionCode, device));
            // The result is SendWaitForAck's answer for this write.
            return await connection.SendWaitForAck(write, token);
        }

        private IrbMessage CreateMessage()
        {
            var builder = new IrbMessageBuilder(source, (device.Identity as IIrbDeviceIdentity).SerialNumber, IrbFunctionCodeEnum.WriteSubfunctionRequest, IrbSFC.ControllerParams);
            var controller = device.GetComponents<Controller>().Single();

            // 0xFF fills every position whose value this write does not supply, which keeps the
            // later fields at their fixed offsets.
            builder.Payload.Add(0xFF); // low battery (read only)
            // Power-monitoring controllers send 0xFF for current; others send RawMilliAmps / 100,
            // so 1250 becomes 12 and the remainder is dropped.
            if (device.DeviceType.IsPowerMonitoringDeviceController())
            {
                builder.Payload.Add(0xFF);
            }
            else
            {
                builder.Payload.Add((byte)(controller.RawMilliAmps / 100));
            }
            builder.Payload.Add(0xFF); // runtime days (read only)
            builder.Payload.Add(0xFF); // runtime hours (read only)
            builder.Payload.Add(0xFF); // runtime mintues (read only)

            builder.Payload.Add(0xFF); // active profile id - not inlude here, writing profile separately
            builder.Payload.Add(controller.PowerFactor);
            // Line voltage goes high byte first, so 277 (0x0115) is sent as 0x01 then 0x15.
            builder.Payload.Add((byte)((controller.LineVoltage >> 8) & 0xFF));
            builder.Payload.Add((byte)((controller.LineVoltage >> 0) & 0xFF));
            builder.Payload.Add(controller.WattIncrementCOV);
            // Three trailing 0xFF bytes end the payload; no model value is written after the watt
            // increment.
            builder.Payload.Add(0xFF);
            builder.Payload.Add(0xFF);
            builder.Payload.Add(0xFF);

            return builder.ToMessage();
        }
    }
}
