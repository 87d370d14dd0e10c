/*
 * Contract for an object that reads values from an LMBRAPI data dictionary and builds one to write
 * back; Mode says which parameters it covers.
 */
using System.Collections.Generic;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public interface IDataDictionaryParametizer
    {
        DataDictionaryParametizerModeEnum Mode { get; }
        List<int> SetReadValues(LMBRAPI.DataDictionary data);
        LMBRAPI.DataDictionary GetWriteValues();
    }
}
