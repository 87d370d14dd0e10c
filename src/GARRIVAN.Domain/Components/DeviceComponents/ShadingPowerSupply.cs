/*
 * Models a shading power supply controller that holds an integer list of child loads, starting
 * empty, and reports how many children its device type allows.
 */
using System.Collections.Generic;
using System.ComponentModel;
using static GARRIVAN.Domain.Repository.DLMdb;
using GARRIVAN.DeviceTypes;
using GARRIVAN.Bacnet;

namespace GARRIVAN.Domain.Components.DeviceComponents
{
    public class ShadingPowerSupply : Controller, INotifyPropertyChanged
    {
        public List<int> ChildLoads;

        internal ShadingPowerSupply(Project project, ControllerRow controllerRow) : base(project, controllerRow.DeviceRow)
        {
            ChildLoads = new List<int>();
        }

        public int MaxChildMcas
        {
            get
            {
                // PS602 allows 2 and PS610 allows 10. Any other device type throws, with the
                // type's description in the message, so this is only usable for those two models.
                return controllerRow.DeviceRow.DeviceType switch
                {
                    DeviceTypes.Enums.DeviceTypeEnum.LMSH_PS602 => 2,
                    DeviceTypes.Enums.DeviceTypeEnum.LMSH_PS610 => 10,
                    _ => throw new System.Exception("Unknown shading power supply device type: " + controllerRow.DeviceRow.DeviceType.ToDescription()),
                };
            }
        }
    }
}
