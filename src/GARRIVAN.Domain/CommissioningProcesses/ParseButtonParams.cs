/*
 * Decodes a button-parameter message and writes its fields onto the matching Button of the device
 * given at construction. It then sets the enabled flag of any ConfigurableActiveDim that shares
 * that button's input. Parse returns false without touching the device when the message is the
 * null message or its payload is shorter than 15 bytes, and true otherwise.
 */
using GARRIVAN.DeviceTypes;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using GARRIVAN.Diagnostics;
using Logging;
using System;
using System.Linq;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class ParseButtonParams : IIrbParser
    {
        private readonly Device device;

        public ParseButtonParams(Device device)
        {
            this.device = device ?? throw new ArgumentNullException("device");
        }

        public bool Parse(IrbMessage message, IProgress<String> progress)
        {
            if (message == IrbMessage.NullMessage || message.PayloadLength < 15)
            {
                return false;
            }

            // Payload[1] is zero-based while InputId is one-based, so a byte of 0 selects input 1;
            // First throws if no button has that input.
            var button = device.GetComponents<Button>().First(b => b.InputId == message.Payload[1] + 1);

            byte btnType = message.Payload[2];
            // A byte from 1 to 16 becomes the event priority; 29 replaces the button type instead
            // and leaves the priority unchanged; any other value, including 0, falls back to
            // Level_08_Override.
            if (message.Payload[9] > 0 && message.Payload[9] < 17)
            {
                button.EventPriority = (PriorityLevelEnum)message.Payload[9];
            } else if (message.Payload[9] == 29)
            {
                btnType = message.Payload[9];
            } else
            {
                button.EventPriority = PriorityLevelEnum.Level_08_Override;
            }

            button.ProcessButtonTypeInput(btnType, profileId: 1);

            button.FadeRate = message.Payload[3];
            // The raw byte is always kept in FadeRate, but the mode takes it only when it names a
            // defined enum member, for example an undefined byte gives Default.
            if (Enum.IsDefined(typeof(FadeRateEnum), (int)message.Payload[3]))
            {
                button.FadeRateMode = (FadeRateEnum)message.Payload[3];
            } else
            {
                button.FadeRateMode = FadeRateEnum.Default;
            }
            button.RampRate = message.Payload[4];
            if (Enum.IsDefined(typeof(RampRateEnum), (int)message.Payload[4]))
            {
                button.RampRateMode = (RampRateEnum)message.Payload[4];
            }
            else
            {
                button.RampRateMode = RampRateEnum.Default;
            }
            
            button.PresetOn = message.Payload[5];
            // The bytes 240 and 255 also set these flags, while the raw byte is still stored.
            button.IsPresetOnLNZ = message.Payload[5] == 240;
            button.PresetOff = message.Payload[6];
            button.IsPresetOffRel = message.Payload[6] == 255;
            button.Timer = message.Payload[7];
            button.UseLoadTimer = message.Payload[7] == 255;
            button.ButtonModeInt = message.Payload[8];
            button.ButtonLEDLevel = message.Payload[10];
            button.SceneLocked = message.Payload[12] != 0;
            button.FadeTimeOn = message.Payload[13];
            button.UseLoadFTOn = message.Payload[13] == 255;
            button.FadeTimeOff = message.Payload[14];
            button.UseLoadFTOff = message.Payload[14] == 255;
            

            var ad = device.GetComponents<ConfigurableActiveDim>().FirstOrDefault(a => a.InputId == button.InputId);
            // Byte 15 is optional; a payload of exactly 15 bytes leaves ActiveDimEnabled as it
            // was.
            if (ad != null && message.PayloadLength > 15)
            {
                ad.ActiveDimEnabled = (message.Payload[15] == 0 ? false : true);
            }


            return true;
        }
    }
}
