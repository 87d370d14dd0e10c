/*
 * Sends a broadcast Execute command with action byte 12, addressed by a wired load's id, and marks
 * the load as fluorescent when bit 5 of the reply's second byte is set. Failures go to the Logger
 * rather than to progress. False is returned both for a missing reply and for an invalid load id.
 */
using GARRIVAN.DeviceTypes;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using Logging;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class ReadShortAddressLoadAck : ICommissioningProcess
    {
        private readonly IIrbConnection connection;
        private WiredLoad load;
        private readonly uint source;

        public ReadShortAddressLoadAck(WiredLoad load, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111)
        {
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.load = load ?? throw new ArgumentNullException(nameof(load));
            this.source = sourceSerialNumber;
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);

                throw new TaskCanceledException();
            }

            progress?.Report(ProgressMessage.Reading(IrbFunctionCodeEnum.Execute, load));

            if (load.IsLoadIdValid)
            {
                // Broadcast address mode, with the load id as destination rather than a device
                // serial number.
                var builder = new IrbMessageBuilder(source, (uint)load.Id, IrbFunctionCodeEnum.Execute)
                {
                    AddressMode = IrbAddressMode.Broadcast
                };

                builder.Payload.Add(12);
                IrbMessage replyMessage = await connection.SendRequest(builder.ToMessage(), token);
                if (replyMessage == IrbMessage.NullMessage || replyMessage == null)
                {
                    Logger.Log(LogType.Error, ProgressMessage.FailedSending(IrbFunctionCodeEnum.Execute, load));

                    return false;
                }
                // Bit 5 of byte 1: 0x20 gives 1 and sets Fluorescent; 0x1F gives 0 and leaves
                // BankType as it was, since nothing resets it here.
                if (((replyMessage.Payload[1] >> 5) & 0x1) == 1)
                {
                    load.BankType = BankTypeEnum.Fluorescent;
                }

                return true;
            }
            else
            {
                // An invalid id sends nothing and falls through to return false.
                Logger.Log(LogType.Warning, $"IrbRoom.LoadWhoIs - invalid LoadId {load.Id}");
            }

            return false;
        }
    }
}
