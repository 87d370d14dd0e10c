/*
 * Writes one button's description to an IRB device as a write request and waits for an
 * acknowledgement. The payload is the button's zero-based index followed by the bytes from
 * IrbString.ToArray, called with the description and 16. A missing acknowledgement is logged as an
 * error and the method returns false.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using Logging;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class SendButtonDescription : ICommissioningProcess
    {
        private readonly Device device;
        private readonly IIrbConnection connection;
        private readonly Button button;
        private readonly uint source;

        public SendButtonDescription(Device device, Button button, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111u)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.button = button ?? throw new ArgumentNullException(nameof(button));
            source = sourceSerialNumber;
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new TaskCanceledException();
            }

            // Payload byte 0 is InputId minus one, the same index ReadButtonDescription sends, so
            // InputId 3 goes out as 2.
            IrbMessageBuilder builder = new IrbMessageBuilder(source,
                (device.Identity as IIrbDeviceIdentity).SerialNumber, IrbFunctionCodeEnum.WriteRequest,
                IrbSFC.ButtonDescription)
            {
                Payload = { (byte)(button.InputId - 1) }
            };
            // The encoded description is appended after the index byte, so the text starts at
            // payload offset 1.
            builder.Payload.AddRange(IrbString.ToArray(button.Description, 16));

            progress?.Report(ProgressMessage.Sending(IrbSFC.ButtonDescription, device, button.Description));

            // The caller only sees false when the write fails; the logged message names the device
            // through ProgressMessage.FailedSending.
            if (!await connection.SendWaitForAck(builder.ToMessage(), token))
            {
                Logger.Log(LogType.Error, ProgressMessage.FailedSending(IrbSFC.ButtonDescription, device),
                    callerName: "Execute");
                return false;
            }

            return true;
        }
        
        public override string ToString()
        {
            return "Send Button Description " + button.Description;
        }
    }
}
