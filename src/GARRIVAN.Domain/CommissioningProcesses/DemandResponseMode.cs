/*
 * Demand response modes, numbered from 1 rather than 0.
 */
namespace GARRIVAN.Domain.CommissioningProcesses;

public enum DemandResponseMode
{
    None = 1,
    ShedPermitSwitchOverride = 2,
    ShedNoOverride = 3
}
