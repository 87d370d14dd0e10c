/*
 * Contract for an action row that exposes device, route and load text, writable mask and flag
 * values, a load query that needs a mask definition, and deletion.
 */
using System.Collections.Generic;

namespace GARRIVAN.DeviceTypes.ActionFunctions
{
    public interface ActionRowAdapter
    {
        string DeviceName { get; }

        string DeviceRoute { get; }

        string LoadDescription { get; }

        string RowModifiedSavedValue { get; }

        ulong var_1 { get; set; }

        string saved { get; set; }

        uint FlagMask { get; set; }

        uint Flag { get; set; }

        /// <summary>
        /// Loads come back as untyped objects, so callers must cast them.
        /// </summary>
        System.Collections.Generic.IEnumerable<object> GetAvailableLoads(LoadMaskDefinition definition) ;

        void Delete();
    }
}
