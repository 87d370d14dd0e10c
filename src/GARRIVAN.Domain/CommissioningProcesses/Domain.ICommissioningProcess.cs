/*
 * A commissioning step that takes a progress reporter and cancellation token and returns a success
 * flag.
 */
using System;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public interface ICommissioningProcess
    {
        System.Threading.Tasks.Task<bool> Execute(IProgress<string> progress, System.Threading.CancellationToken token);
    }
}
