/*
 * Requests one button's description from an IRB device and passes the reply to
 * ParseButtonDescription, which writes it back onto the matching Button. Execute builds a read
 * request addressed to the device's serial number, sends it, checks that the reply names the same
 * button, and then parses it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class ReadButtonDescription : ICommissioningProcess
    {
        private readonly Device device;
        private readonly IIrbConnection connection;
        private readonly Button button;
        private readonly uint source;
        
        public ReadButtonDescription(Device device, Button button, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111u)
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

            // The payload is the button's zero-based index, InputId minus one, so InputId 1 is
            // sent as byte 0.
            IrbMessageBuilder builder = new IrbMessageBuilder(source,
                (device.Identity as IIrbDeviceIdentity).SerialNumber, IrbFunctionCodeEnum.ReadRequest,
                IrbSFC.ButtonDescription)
            {
                Payload = { (byte)(button.InputId - 1) }
            };

            progress?.Report(ProgressMessage.Reading(IrbSFC.ButtonDescription, device, button.Description));

            var response = await connection.SendRequest(builder.ToMessage(), token);
            // A reply for a different button is rejected here, before parsing, because the parser
            // would write the text to whichever button the reply names.
            if (response == IrbMessage.NullMessage || response.Payload[1] + 1 != button.InputId) return false;

            return new ParseButtonDescription(device).Parse(response, progress);
        }

        public override string ToString()
        {
            return "Read Button Description " + button.Description;
        }
    }
}
