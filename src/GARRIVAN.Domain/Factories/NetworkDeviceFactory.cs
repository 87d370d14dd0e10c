/*
 * Adds a network device to the project database. It writes a NetworkDevice row, then adds the rows
 * its type needs beside it, such as a segment-manager, switch, router or bridge-harness row, plus
 * any child network rows. Public overloads differ only in which existing row the device is
 * attached to, and each fills the shared private overload with nulls for the rest. The project is
 * held in a field so the router child-network step can draw network IDs and channels from it.
 */
using System;
using System.Linq;
using GARRIVAN.Domain.Repository;
using static GARRIVAN.Domain.Repository.DLMdb;
using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;

namespace GARRIVAN.Domain.Factories
{
    class NetworkDeviceFactory
    {
        /// <summary>
        /// Set by each create call before any child network is made; the router branch reads it for
        /// the next free network ID and channel.
        /// </summary>
        private Project project;

        internal NetworkDevice CreateNetworkDevice(Project project, BuildingRow parentBuildingRow, String description, DeviceTypeEnum deviceType)
        {
            // Returns null when the building row doesn't belong to a DLMdb dataset; otherwise the
            // device is placed directly in the building with a NetworkEnclosure parent type.
            if(parentBuildingRow.Table.DataSet is DLMdb){
                return this.CreateNetworkDevice(project, parentBuildingRow, null, null, null, null, null, null, null, description, deviceType, DeviceTypeEnum.NetworkEnclosure);
            }
            return null;
        }

        internal NetworkDevice CreateNetworkDevice(Project project, BuildingRow parentBuildingRow, NetworkRow networkRow, String description, DeviceTypeEnum deviceType)
        {
            if (networkRow.Table.DataSet is DLMdb)
            {
                // The network row goes into the parent-network slot, which only the
                // wireless-bridge branch uses; the parent type is recorded as LM_Network.
                return this.CreateNetworkDevice(project, parentBuildingRow, null, null, null, null, networkRow, null, null, description, deviceType, DeviceTypeEnum.LM_Network);
            }
            return null;
        }

        internal NetworkDevice CreateNetworkDevice(Project project, BuildingRow parentBuildingRow, BridgeRow bridgeRow, String description, DeviceTypeEnum deviceType)
        {
            if (bridgeRow.Table.DataSet is DLMdb)
            {
                // The bridge row is only linked to the new device when deviceType is BridgeIP or
                // BridgeMSTP.
                return this.CreateNetworkDevice(project, parentBuildingRow, null, null, null, null, null, bridgeRow, null, description, deviceType, DeviceTypeEnum.NetworkEnclosure);
            }
            return null;
        }

        internal NetworkDevice CreateNetworkDevice(Project project, BuildingRow parentBuildingRow, LMTIRow lmtiRow, String description, DeviceTypeEnum deviceType)
        {
            if (lmtiRow.Table.DataSet is DLMdb)
            {
                // The LMTI row is only linked to the new device when deviceType is LMTI_100.
                return this.CreateNetworkDevice(project, parentBuildingRow, null, null, null, null, null, null, lmtiRow, description, deviceType, DeviceTypeEnum.NetworkEnclosure);
            }
            return null;
        }
       
        internal NetworkDevice CreateNetworkDevice(Project project, NetworkDeviceRow networkDeviceRow, String description, DeviceTypeEnum deviceType, DeviceTypeEnum parentDeviceType)
        {
            if (networkDeviceRow.Table.DataSet is DLMdb)
            {
                // Places the new device under an existing one. It takes that device's building and
                // the first enclosure, switch, segment-manager and router row that hang off it as
                // the new device's parents; any that don't exist stay null.
                return this.CreateNetworkDevice(project, networkDeviceRow.BuildingRow, networkDeviceRow.GetNetworkEnclosureRows()?.FirstOrDefault(), networkDeviceRow.GetNetworkSwitchRows()?.FirstOrDefault(), networkDeviceRow.GetSegmanRows()?.FirstOrDefault(), networkDeviceRow.GetRouterRows()?.FirstOrDefault(), null, null, null, description, deviceType, parentDeviceType);
            }
            return null;
        }
        private NetworkDevice CreateNetworkDevice(Project project, BuildingRow parentBuildingRow, NetworkEnclosureRow parentNetworkEnclosureRow, NetworkSwitchRow parentNetworkSwitchRow, SegmanRow parentSegmanRow, RouterRow parentRouterRow, NetworkRow parentNetworkRow, BridgeRow bridgeRow, LMTIRow lmtiRow, String description, DeviceTypeEnum deviceType, DeviceTypeEnum parentDeviceType)
        {
            // A null project throws here, before any row is written.
            this.project = project ?? throw new ArgumentNullException("project");
          
            DLMdb db = project?.Db;

            // Every device type gets this row, with its own type and its parent's type stored as
            // integers; the switch below only adds type-specific rows.
            NetworkDeviceRow networkDeviceRow = db?.NetworkDevice.AddNetworkDeviceRow(parentBuildingRow, description, (int)deviceType, (int)parentDeviceType);

            switch (deviceType)
            {
                
                case DeviceTypeEnum.LM_Modem:
                    db?.Modem.AddModemRow(networkDeviceRow, parentNetworkEnclosureRow, parentNetworkSwitchRow, parentSegmanRow, "192.168.5.0", parentRouterRow);
                    break;

                case DeviceTypeEnum.Segman232:
                    db?.Segman.AddSegmanRow(networkDeviceRow, parentNetworkEnclosureRow, parentNetworkSwitchRow, "192.168.5.0");
                    // Each segment-manager model gets a fixed number of child networks: 232 gets
                    // three, 422 one, 485 two, and Power or MercuryDB101 four.
                    for (int i = 0; i < 3; i++)
                    {
                        this.CreateChildNetwork(networkDeviceRow);
                    }
                    break;

                case DeviceTypeEnum.Segman422:
                    db?.Segman.AddSegmanRow(networkDeviceRow, parentNetworkEnclosureRow, parentNetworkSwitchRow, "192.168.5.0");
                    this.CreateChildNetwork(networkDeviceRow);
                    break;

                case DeviceTypeEnum.Segman485:
                    db?.Segman.AddSegmanRow(networkDeviceRow, parentNetworkEnclosureRow, parentNetworkSwitchRow, "192.168.5.0");
                    for (int i = 0; i < 2; i++)
                    {
                        this.CreateChildNetwork(networkDeviceRow);
                    }
                    break;

                case DeviceTypeEnum.SegmanPower:
                case DeviceTypeEnum.MercuryDB101:
                    db?.Segman.AddSegmanRow(networkDeviceRow, parentNetworkEnclosureRow, parentNetworkSwitchRow, "192.168.5.0");
                    for (int i = 0; i < 4; i++)
                    {
                        this.CreateChildNetwork(networkDeviceRow);
                    }

                    break;

                case DeviceTypeEnum.LM_NetworkSwitch:
                case DeviceTypeEnum.SwitchOutdoor:
                case DeviceTypeEnum.SwitchOutdoorPoE:
                    db?.NetworkSwitch.AddNetworkSwitchRow(networkDeviceRow, parentNetworkEnclosureRow, parentNetworkSwitchRow, null);
                    break;

                case DeviceTypeEnum.LM_Router:
                    // A router gets a router row and then one child network marked as a router
                    // network, which takes its model from this row.
                    DLMdb.RouterRow routerRow = db?.Router.AddRouterRow(0, "C0A80500BAC0", 0, null, null, null, "BASRT-B", false, 0, networkDeviceRow, parentNetworkEnclosureRow, parentNetworkSwitchRow, parentSegmanRow, null);
                    this.CreateChildNetwork(routerRow);
                    break;

                case DeviceTypeEnum.Wireless_Transceiver:
                case DeviceTypeEnum.Wireless_Transceiver_PoE:
                    // Same as the router case, but the row's model text comes from the device
                    // type's description.
                    DLMdb.RouterRow wirelessRouterRow = db?.Router.AddRouterRow(0, "C0A80500BAC0", 0, null, null, null, deviceType.ToDescription(), false, 0, networkDeviceRow, parentNetworkEnclosureRow, parentNetworkSwitchRow, parentSegmanRow, null);
                    this.CreateChildNetwork(wirelessRouterRow);
                    break;

                case DeviceTypeEnum.VirtualRouter:
                    // A virtual router gets a plain child network under its device row and no
                    // router row.
                    this.CreateChildNetwork(networkDeviceRow);  
                    break;

                case DeviceTypeEnum.LM_Wireless_Bridge:                    
                    // The harness row ties the new bridge device to the parent network passed in
                    // by the network-row overload.
                    DLMdb.BridgeHarnessRow bridgeHarnessRow = db.BridgeHarness.NewBridgeHarnessRow();
                    bridgeHarnessRow.NetworkRow = parentNetworkRow;
                    bridgeHarnessRow.NetworkDeviceRow = networkDeviceRow;                   
                    db?.BridgeHarness.Rows.Add(bridgeHarnessRow);
                    break;

                case DeviceTypeEnum.BridgeIP:
                case DeviceTypeEnum.BridgeMSTP:
                    // Bridges and LMTI units already have their own rows; those rows are only
                    // pointed at the new device row here.
                    bridgeRow.NetworkDeviceRow = networkDeviceRow;
                    break;

                case DeviceTypeEnum.LMTI_100:
                    lmtiRow.NetworkDeviceRow = networkDeviceRow;
                    break;

                // Network and AlertUC devices, like any type not listed, get only the
                // NetworkDevice row.
                case DeviceTypeEnum.LM_Network:
                    break;

                case DeviceTypeEnum.AlertUC:
                    break;
                    
            }
            return new NetworkDevice(project, networkDeviceRow);
        }

        /// <summary>
        /// Adds one child network under a device, with no router flag, an empty description and no
        /// network ID or channel set.
        /// </summary>
        private void CreateChildNetwork(DLMdb.NetworkDeviceRow parentNetworkDevice)
        {
            DLMdb db = parentNetworkDevice.Table.DataSet as DLMdb;
            DLMdb.NetworkRow networkRow = db?.Network.NewNetworkRow();
            networkRow.ParentDeviceKey = parentNetworkDevice.Key;
            networkRow.IsRouter = false;            
            networkRow.Description = "";            
            db.Network.Rows.Add(networkRow);          
        }

        /// <summary>
        /// Adds one child network under a router's device. It sets the router flag, copies the
        /// router's model, and takes the next free network ID and PAN channel from the project.
        /// </summary>
        private void CreateChildNetwork(DLMdb.RouterRow parentNetworkDevice)
        {
            DLMdb db = parentNetworkDevice.Table.DataSet as DLMdb;
            DLMdb.NetworkRow networkRow = db?.Network.NewNetworkRow();            
            networkRow.IsRouter = true;
            networkRow.ParentDeviceKey = parentNetworkDevice.NetworkDeviceKey;            
            networkRow.Description = "";          
            // Reads the project stored by the create call, so this overload can only run after
            // that field is set.
            networkRow.NetworkID = this.project.NextAvailableNetworkID;
            networkRow.Channel = this.project.NextAvailablePanChannel;
            networkRow.Model = parentNetworkDevice.Model;
            db.Network.Rows.Add(networkRow);
        }
    }
}
