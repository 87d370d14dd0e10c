using System;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Adb
{
    /// <summary>
    /// One operation on a connected LMGS. Expected failures and cancellation are reported through
    /// progress and give false; a null api throws.
    /// </summary>
    public interface ILmgsUsbProcess
    {
        /// <summary>
        /// Executes this ADB process.
        /// </summary>
        /// <param name="api">An LmgsUsbApiConsumer, used to send messages to the LMGS.</param>
        /// <param name="progress">Object where progress messages can be reported.</param>
        /// <param name="token">Allows the user to cancel this process.</param>
        /// <returns>True/false if the process was successful.</returns>
        public Task<bool> Execute(LmgsUsbApiConsumer api, IProgress<string> progress, CancellationToken token);
    }
}
