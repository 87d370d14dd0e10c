/*
 * Adds a network enclosure to a building by writing a NetworkDevice row and a NetworkEnclosure row
 * linked to it, then wraps the enclosure row.
 */
using System;
using GARRIVAN.Domain.Repository;
using static GARRIVAN.Domain.Repository.DLMdb;
using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;

namespace GARRIVAN.Domain.Factories
{
    class NetworkEnclosureFactory
    {
        
        internal NetworkEnclosure CreateNetworkEnclosure(Project project, BuildingRow parentBuildingRow, String description, DeviceTypeEnum enclosureType)
        {
            DLMdb db = parentBuildingRow.Table.DataSet as DLMdb;
            if(db == null) {
                // Returns null when the building row isn't in a DLMdb dataset, so nothing is
                // written.
                return null;
            }

            // The enclosure type is stored as the device type, and the parent type is always
            // NetworkEnclosure.
            DLMdb.NetworkDeviceRow networkDeviceRow = db.NetworkDevice.AddNetworkDeviceRow(parentBuildingRow, description, (int)enclosureType, (int)DeviceTypeEnum.NetworkEnclosure);            
            DLMdb.NetworkEnclosureRow networkEnclosureRow = db.NetworkEnclosure.AddNetworkEnclosureRow(networkDeviceRow);

            return new NetworkEnclosure(project, networkEnclosureRow);
        }
    }
}
