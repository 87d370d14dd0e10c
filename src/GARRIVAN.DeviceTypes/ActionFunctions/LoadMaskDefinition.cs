/*
 * Contract for a load mask: a settable 64-bit high mask that raises a change event, a size, and a
 * list of available loads.
 */
using System;
using System.Collections.Generic;

namespace GARRIVAN.DeviceTypes.ActionFunctions
{
    public interface LoadMaskDefinition
    {
        IEnumerable<Object> GetAvailableLoads();
        ulong HighLoadMask { get; set; }

        event EventHandler HighLoadMaskChanged;

        int Size { get; }
    }
}
