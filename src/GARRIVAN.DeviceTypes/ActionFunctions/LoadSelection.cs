/*
 * Contract for asking about, listing and replacing a set of selected loads, each identified by a
 * byte id.
 */
using System.Collections.Generic;

namespace GARRIVAN.DeviceTypes.ActionFunctions
{
    public interface LoadSelection
    {
        bool IsLoadSelected(byte loadId);

        IEnumerable<byte> GetSelectedLoads();

        void SetSelectedLoads(IEnumerable<byte> selectedLoads);
    }
}
