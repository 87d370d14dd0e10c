using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace GARRIVAN.DeviceTypes.ActionFunctions
{
    /// <summary>
    /// Set occupancy on a hybrid IRB from a sensor on a different hybrid IRB Functional Definition
    /// </summary>
    [Description("Set occupancy on a hybrid IRB from a sensor on a different hybrid IRB")]
    public class WiredOccupancyIrbFunctionalDefinitions : FunctionalDefinition
    {
        /// <summary>
        /// Gets or sets the Command
        /// </summary>
        [Display(Name = "Command", Order = 2)]
        [Description("Occupancy command")]
        public ulong Command
        {
            // The command is the low byte, bits 0-7; bits 8-31 are left untouched by both
            // properties.
            get { return row.var_1 & 0xFF; }
            // Masking to 8 bits means 256 is stored as 0.
            set { row.var_1 = (row.var_1 & ~0xFFUL) | (value & 0xFF); row.saved = row.RowModifiedSavedValue; }
        }

        /// <summary>
        /// Gets or sets the IRB mac address.
        /// </summary>
        [Display(Name = "Sensor", Order = 3)]
        [Description("Wired Occupancy Sensor to determine occupancy")]
        public ulong IrbMacAddress
        {
            // The sensor address takes the upper 32 bits, so an address above 0xFFFFFFFF loses its
            // high bits; 0x1_0000_0001 is stored as 1.
            get { return row.var_1 >> 32; }
            set { row.var_1 = (row.var_1 & 0xFFFFFFFF) | ((value & 0xFFFFFFFF) << 32); row.saved = row.RowModifiedSavedValue; }
        }

        /// <summary>
        /// Set default values in the function definition.
        /// </summary>
        public override void SetDefaultValues()
        {
            Command = 0;
            IrbMacAddress = 0;
        }

        /// <summary>
        /// Gets the description of this function.
        /// </summary>
        /// <returns></returns>
        public override string ToDescription()
        {
            return $"Command: {Command}";
        }
    }
}
