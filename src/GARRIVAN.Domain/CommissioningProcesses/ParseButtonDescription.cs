/*
 * Applies a button-description reply to a device: null or short messages are rejected, and the
 * text decoded from payload offset 2 goes to the matching Button.
 */
using System;
using System.Linq;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class ParseButtonDescription : IIrbParser
    {
        private readonly Device device;

        public ParseButtonDescription(Device device)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
        }
        
        public bool Parse(IrbMessage message, IProgress<string> progress)
        {
            if (message == IrbMessage.NullMessage || message.PayloadLength < 4) return false;
            
            // Payload byte 1 is a zero-based index while InputId is one-based, so byte 0 matches
            // InputId 1.
            Button button = device.GetComponents<Button>().FirstOrDefault(b => b.InputId == message.Payload[1] + 1);
            if (button == null) return false;
            button.Description = IrbString.ToString(message, 2);
            return true;
        }
    }
}
