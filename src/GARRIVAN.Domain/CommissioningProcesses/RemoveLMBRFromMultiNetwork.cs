/*
 * Detaches a 6LoWPAN network from its primary when the remote side reports that it is currently a
 * child. The steps run strictly in sequence, each wrapped in LmbrCall with the same retry
 * settings: remove the child from the primary, remove its PAN from the primary by name, undo child
 * mode on the network itself, and restore its PAN name if needed. The first failed step ends the
 * process with false.
 */
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    using GARRIVAN.Domain.Components.NetworkDeviceComponents;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public class RemoveLMBRFromMultiNetwork : ICommissioningProcess
    {
        private readonly SixLoWPAN sixLoWPAN;
        private readonly ILMBRApi consumer;
        private readonly ILMBRApi primaryConsumer;

        public RemoveLMBRFromMultiNetwork(SixLoWPAN sixLoWPAN, ILMBRApi consumer, ILMBRApi primaryConsumer)
        {
            this.sixLoWPAN = sixLoWPAN ?? throw new ArgumentNullException(nameof(sixLoWPAN));
            // primaryConsumer may be null at construction; it is only used once the child check
            // succeeds.
            this.primaryConsumer = primaryConsumer;
            this.consumer = consumer ?? throw new ArgumentNullException(nameof(consumer));
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested) return false;
            try
            {
                progress?.Report($"[{sixLoWPAN.Name}]: Retrieving child status...");
                // Read with a direct call rather than through LmbrCall, so nothing here retries
                // it; an exception lands in the catch below.
                var isChild = await consumer.GetIsChild(sixLoWPAN.LMBRID, token).ConfigureAwait(false);
                if( isChild )
                {
                    progress?.Report($"[{sixLoWPAN.Name}]: Removing from primary...");
                    if( !await new LmbrCall<LMBResponse<object>>(async () => await primaryConsumer.RemoveChildFromPrimary(sixLoWPAN.LMBRID, token).ConfigureAwait(false))
                                    .WithRetries(20, 250)
                                    .WithCustomFailCondition(LmbrCall<object>.LmbrResponseFailCondition, $"[{sixLoWPAN.Name}]: Failed to remove child from primary.")
                                    .Execute(progress, token) )
                    {
                        return false;
                    }

                    progress?.Report($"[{sixLoWPAN.Name}]: Removing Pan...");
                    // The PAN is removed from the primary by the network's Name, while the child
                    // removal above uses its LMBRID.
                    if (!await new LmbrCall<LMBResponse<object>>(async () => await primaryConsumer.RemovePan(sixLoWPAN.Name, token).ConfigureAwait(false))
                                    .WithRetries(20, 250)
                                    .WithCustomFailCondition(LmbrCall<object>.LmbrResponseFailCondition, $"[{sixLoWPAN.Name}]: Failed to remove PAN from primary.")
                                    .Execute(progress, token))
                    {
                        return false;
                    }

                    progress?.Report($"[{sixLoWPAN.Name}]: Setting child...");
                    if (!await new LmbrCall<LMBResponse<WebApiSetToChildResponse>>(async () => await consumer.UndoSetToChild(token).ConfigureAwait(false))
                                    .WithRetries(20, 250)
                                    .WithCustomFailCondition(LmbrCall<WebApiSetToChildResponse>.LmbrResponseFailCondition, $"[{sixLoWPAN.Name}]: Failed setting child...")
                                    .Execute(progress, token))
                    {
                        return false;
                    }

                    // The name is sent only when LMBRID and Name differ; for example LMBRID "A1"
                    // with Name "Hall" calls SetPanName("A1", "Hall"), while equal values skip the
                    // call.
                    if (sixLoWPAN.LMBRID != sixLoWPAN.Name)
                    {
                        progress?.Report($"[{sixLoWPAN.Name}]: Setting Pan name...");
                        if(!await new LmbrCall<LMBResponse<WebApiPanResponse>>(async () => await consumer.SetPanName(sixLoWPAN.LMBRID, sixLoWPAN.Name, token).ConfigureAwait(false))
                                        .WithRetries(20, 250)
                                        .WithCustomFailCondition(LmbrCall<WebApiPanResponse>.LmbrResponseFailCondition, $"[{sixLoWPAN.Name}]: Failed to set Pan name...")
                                        .Execute(progress, token))
                        {
                            return false;
                        }
                    }

                }
                // Returning isChild means a network that was not a child yields false, the same
                // result as a failed step, with no error message.
                return isChild;
            }
            catch (Exception ex)
            {
                progress?.Report($"[{sixLoWPAN.Name}]: Error: {ex.Message}");
                return false;
            }
        }

    }
}
