/*
 * Broadcasts a boot loading command from the given source serial number and, by default, waits
 * five seconds before reporting success.
 */
using GARRIVAN.Irb;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class StartBootloaderMode : ICommissioningProcess
    {
        private readonly IIrbConnection connection;
        private readonly uint source;
        private readonly bool doDelay = true;

        public StartBootloaderMode(IIrbConnection connection, bool doDelay = true, uint sourceSerialNumber = 0xFFFF1111)
        {
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.doDelay = doDelay;
            this.source = sourceSerialNumber;
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            // Unlike the other processes here, cancellation returns false without reporting or
            // throwing.
            if (token.IsCancellationRequested)
            {
                return false;
            }

            progress?.Report("Starting Bootloader Mode");

            // No device is involved: the destination is SerialNumber.Broadcast, and the send is
            // not given the token.
            var builder = new IrbMessageBuilder(IrbAddressMode.Normal, new SerialNumber(source), SerialNumber.Broadcast, IrbFunctionCodeEnum.BootLoading);
            await connection.SendBootloadRequest(builder.ToMessage());

            if (doDelay)
            {
                // The wait ignores the token; pass doDelay false to skip it. True is returned once
                // the send has been awaited, with no result checked.
                await Task.Delay(TimeSpan.FromSeconds(5));
            }

            return true;
        }
    }
}
