using GARRIVAN.Irb;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Ends what StartBootloaderMode began: broadcasts the boot loading message with a zero flag so
    /// the devices resume their traffic, and closes the bootload session when closeIrb is set.
    /// </summary>
    public class ExitBootloaderMode : ICommissioningProcess
    {
        private readonly IIrbConnection connection;
        private readonly uint source;
        private readonly bool closeIrb = true;

        public ExitBootloaderMode(IIrbConnection connection, bool closeIrb = true, uint sourceSerialNumber = 0xFFFF1111)
        {
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.closeIrb = closeIrb;
            this.source = sourceSerialNumber;
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return false;
            }

            progress?.Report("Exiting Bootloader Mode");

            var builder = new IrbMessageBuilder(IrbAddressMode.Normal, new SerialNumber(source), SerialNumber.Broadcast, IrbFunctionCodeEnum.BootLoading);
            builder.Payload.Add(0);
            return await connection.Send(builder.ToMessage(), closeIrb);
        }
    }
}
