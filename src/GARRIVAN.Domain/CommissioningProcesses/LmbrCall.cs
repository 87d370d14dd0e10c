using GARRIVAN.LMBRAPI;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// One call to the gateway, tried again after a pause while it throws or its result meets the
    /// fail condition. Value holds the last result.
    /// </summary>
    public class LmbrCall<T>
    {
        /// <summary>
        /// Fail condition of a gateway envelope: no reply, or a status other than "OK".
        /// </summary>
        public static bool LmbrResponseFailCondition(LMBResponse<T> response) => response?.meta?.status != "OK";

        private readonly Func<Task<T>> call;
        private int tries = 1;
        private int delay;
        private Func<T, bool> failCondition = _ => false;
        private string failMessage;

        public LmbrCall(Func<Task<T>> call)
        {
            this.call = call ?? throw new ArgumentNullException(nameof(call));
        }

        public T Value { get; private set; }

        public LmbrCall<T> WithRetries(int tries, int delay)
        {
            this.tries = Math.Max(1, tries);
            this.delay = delay;
            return this;
        }

        public LmbrCall<T> WithCustomFailCondition(Func<T, bool> failCondition, string failMessage)
        {
            this.failCondition = failCondition ?? throw new ArgumentNullException(nameof(failCondition));
            this.failMessage = failMessage;
            return this;
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            string error = null;
            for (int i = 0; i < tries; i++)
            {
                if (i > 0)
                    await Task.Delay(delay, token).ConfigureAwait(false);
                token.ThrowIfCancellationRequested();
                try
                {
                    Value = await call().ConfigureAwait(false);
                    if (!failCondition(Value))
                        return true;
                    error = null;
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    error = ex.Message;
                }
            }
            progress?.Report(failMessage ?? error);
            return false;
        }
    }
}
