/*
 * Selects whether a data dictionary parametizer covers all parameters or only status parameters.
 */
namespace GARRIVAN.Domain.CommissioningProcesses
{
    public enum DataDictionaryParametizerModeEnum
    {
        AllParams,
        StatusParams,
    }
}
