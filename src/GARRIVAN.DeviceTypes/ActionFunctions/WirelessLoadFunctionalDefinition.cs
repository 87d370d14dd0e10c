using GARRIVAN.DeviceTypes.ActionFunctions;
using System.ComponentModel.DataAnnotations;

namespace GARRIVAN.DeviceTypes.ActionFunctions
{
    /// <summary>
    /// Represents a function definition that targets a wireless controller, panel, and optionally up to seven wireless loads.
    /// </summary>
    public abstract class WirelessLoadFunctionalDefinition : FunctionalDefinition
    {
        /// <summary>
        /// The name of the function.
        /// </summary>
        public override string Name => base.Name + " " + row.LoadDescription;

      
    }
}
