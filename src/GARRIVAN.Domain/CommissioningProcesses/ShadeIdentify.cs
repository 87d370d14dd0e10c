/*
 * Tells a shade to jog by broadcasting an Execute command with action 24 and a jog time, addressed
 * by the single load's id. Execute only checks that some reply arrived; the reply's contents are
 * not read.
 */
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class ShadeIdentify : ICommissioningProcess
    {
        private readonly Device device;
        private readonly ILoad load;
        private readonly IIrbConnection connection;
        private readonly int jogTime;
        private readonly uint source;

        public ShadeIdentify(Device device, int jogTime, IIrbConnection connection, uint sourceSerialNumber = 0xFFFF1111)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            // Single throws unless the device has exactly one ILoad.
            this.load = device.GetComponents<ILoad>().Single();
            this.jogTime = jogTime;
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

            progress?.Report(ProgressMessage.Sending(IrbFunctionCodeEnum.Execute, device));

            var builder = new IrbMessageBuilder(source, (uint)load.Id, IrbFunctionCodeEnum.Execute)
            {
                AddressMode = IrbAddressMode.Broadcast
            };
            builder.Payload.Add(24);      //Shade calibration action
            // Jog time is cast to byte, so only its low eight bits go out: 300 is sent as 44.
            builder.Payload.Add((byte)jogTime);      // Jog time

            var reply = await connection.SendRequest(builder.ToMessage(), token);
            // Only NullMessage counts as failure; it reports a failed send and returns false.
            if (reply == IrbMessage.NullMessage)
            {
                progress?.Report(ProgressMessage.FailedSending(IrbFunctionCodeEnum.Execute, device));

                return false;
            }

            return true;
        }
    }
}
