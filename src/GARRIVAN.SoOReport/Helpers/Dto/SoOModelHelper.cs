/*
 * Turns a domain room's devices into trees of report nodes, each carrying a drawing path, circuit
 * and load descriptions, and collects wireless devices in a flat list beside the trees.
 * CreateSoORoomInstance builds one tree when no device in the room carries child devices;
 * otherwise it hangs one sub-tree per parent device beneath a placeholder root. Within a tree,
 * devices are ranked by DevicePlacementOrder and then attached one at a time by PlaceDeviceInRoom.
 * That method picks an open port through a class-specific preference function and inserts an
 * LMRJ-S8 RJ45 node when no usable port is left. The order of placement matters because each
 * device can only attach to nodes already in the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRIVAN.Domain;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;
using SoORoom = GARRIVAN.SoOReport.Models.Room;
using SoODevice = GARRIVAN.SoOReport.Models.Device;
using SoONode = GARRIVAN.SoOReport.Models.Node;
using DeviceClassEnum = GARRIVAN.DeviceTypes.Enums.DeviceClassEnum;
using DeviceTypeEnum = GARRIVAN.DeviceTypes.Enums.DeviceTypeEnum;

namespace GARRIVAN.SoOReport.Helpers.Dto
{
    /// <summary>
    /// Stateless apart from the base directory, so one instance can build rooms one after another.
    /// </summary>
    internal class SoOModelHelper
    {
        /// <summary>
        /// Prefix of every drawing path built here, as baseDir + DrawingsFolder + type + ".dwg", so
        /// drawings are looked up next to the running application.
        /// </summary>
        private readonly string baseDir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Create a room instance out of SoO model,
        /// which can be used in DWGs Generator later
        /// </summary>
        /// <param name="room">Room Object</param>
        public SoORoom CreateSoORoomInstance(Domain.Room room)
        {
            // All() is true for an empty device list too, so a room with no devices takes the
            // classic path.
            if (room.ChildDevices.All(x => !x.GetComponents<ChildDevices>().Any()))
            {
                return GenerateClassicSoORoomInstance(room);
            }

            return GenerateSoORoomInstanceWithSeveralTrees(room);
        }


        /// <summary>
        /// Builds a single tree whose root is the best-ranked wired device; every other wired
        /// device is attached beneath it in ranked order.
        /// </summary>
        private SoORoom GenerateClassicSoORoomInstance(Domain.Room room)
        {
            // Devices without a drawing entry are dropped here, so the deviceFile and
            // deviceRJ45Sockets lookups below can index by their type.
            var devicesWithDrawings = room.ChildDevices.Where(device => Constants.Devices.deviceFile.ContainsKey(device.DeviceType));

            // Wireless devices never enter the tree; they only go into the room's flat
            // WirelessDevices list at the end.
            var wirelessDevices = devicesWithDrawings.Where(d => Constants.Devices.WirelessDevices.Contains(d.DeviceType)).ToList();

            // Lower placement order comes first, and ties go to the type whose socket array is
            // longer. Example: a BAS module (0), a room controller (3) and a switch
            // (Int32.MaxValue) sort so the BAS module becomes the root. The query is deferred and
            // is read twice, by First() and Skip(1).
            var sortedDevices = devicesWithDrawings.Where(device => !Constants.Devices.WirelessDevices.Contains(device.DeviceType))
                                           .OrderBy(device => DevicePlacementOrder(device))
                                           .ThenByDescending(device => Constants.Devices.deviceRJ45Sockets[Constants.Devices.deviceFile[device.DeviceType]].Length - 1);

            // First() throws when the room has no wired device with a drawing, so at least one is
            // required here.
            var root          = sortedDevices.First();
            var type             = Constants.Devices.deviceFile[root.DeviceType];
            var rootFile        = baseDir + Constants.Common.DrawingsFolder + type + ".dwg";
            var rootCircuit = string.Empty;
            var rootLoads      = new List<String>();

            // Circuit and loads are filled only for devices with a Controller component; others
            // keep an empty circuit and an empty load list.
            if (root.GetComponents<Controller>().Any())
            {
                rootCircuit = root.GetComponents<Controller>().First().Circuit;
                rootLoads.AddRange(root.GetComponents<Load>().Select(x => x.Description));
            }

            var soODevice = new SoODevice(type, rootLoads, rootCircuit, root.DeviceType.GetDeviceClass(), root.DeviceType, rootFile);

            // Only panels other than RemoteMultiChannelRC get a label, built from the count of
            // dimming load banks; GetLMCPLabelOffset returns null for panel types it does not
            // handle.
            if(soODevice.DeviceType.IsPanel() && soODevice.DeviceType != DeviceTypeEnum.RemoteMultiChannelRC)
                soODevice.LMCPDimBanks = GetLMCPLabelOffset(root.DeviceType, root.GetComponents<LoadBank>().Where(bank => bank.BankType == BankTypeEnum.Dimming).Count());

            // The root node has a null parent, which marks it as the top of the tree.
            var soORoom  = new SoORoom(new SoONode(soODevice, null), room.Name);

            // The root is skipped because it was already turned into the root node above.
            foreach (var device in sortedDevices.Skip(1))
            {
                PlaceDeviceInRoom(device, soORoom);
            }

            foreach (var device in wirelessDevices)
            {
                var devType                     = Constants.Devices.deviceFile[device.DeviceType];
                var devFile                    = baseDir + Constants.Common.DrawingsFolder + devType + ".dwg";
                var devCircuit             = string.Empty;
                var devLoads                 = new List<String>();

                if (device.GetComponents<Controller>().Any())
                {
                    devCircuit = device.GetComponents<Controller>().First().Circuit;
                    devLoads.AddRange(device.GetComponents<Load>().Select(x => x.Description));
                }

                var devSoODevice = new SoODevice(devType, devLoads, devCircuit, device.DeviceType.GetDeviceClass(), device.DeviceType, devFile);
                soORoom.WirelessDevices.Add(devSoODevice);
            }

            return soORoom;
        }

        /// <summary>
        /// Builds a placeholder root whose children are separate trees, one per device that carries
        /// a ChildDevices component, each filled only from that device's own child list.
        /// </summary>
        private SoORoom GenerateSoORoomInstanceWithSeveralTrees(Domain.Room room)
        {
            // The placeholder device has empty type, file and circuit and zero class and type, and
            // is flagged as a zombie so it stands apart from real devices.
            var soORoom = new SoORoom(new SoONode(new SoODevice(string.Empty, new List<String>(), string.Empty, 0, 0, string.Empty), null)
            {
                isZombieDevice = true
            }, room.Name);

            var devicesWithDrawings = room.ChildDevices.Where(device => Constants.Devices.deviceFile.ContainsKey(device.DeviceType));

            var wirelessDevices = devicesWithDrawings.Where(d => Constants.Devices.WirelessDevices.Contains(d.DeviceType)).ToList();
            // Unlike the classic path, parent devices are kept in their original order here; the
            // first one found becomes the first tree.
            var devicesWithControllers = devicesWithDrawings.Where(x => x.GetComponents<ChildDevices>().Any());

            // This branch is reached only when some device has a ChildDevices component, but
            // First() still throws if no such device also has a drawing entry.
            var root = devicesWithControllers.First();

            var type = Constants.Devices.deviceFile[root.DeviceType];
            var rootFile = baseDir + Constants.Common.DrawingsFolder + type + ".dwg";
            var rootCircuit = string.Empty;
            var rootLoads = new List<String>();

            if (root.GetComponents<Controller>().Any())
            {
                rootCircuit = root.GetComponents<Controller>().First().Circuit;
                rootLoads.AddRange(root.GetComponents<Load>().Select(x => x.Description));
            }

            var soODevice = new SoODevice(type, rootLoads, rootCircuit, root.DeviceType.GetDeviceClass(), root.DeviceType, rootFile);

            if (soODevice.DeviceType.IsPanel() && soODevice.DeviceType != DeviceTypeEnum.RemoteMultiChannelRC)
                soODevice.LMCPDimBanks = GetLMCPLabelOffset(soODevice.DeviceType, root.GetComponents<LoadBank>().Where(bank => bank.BankType == BankTypeEnum.Dimming).Count());

            // A separate room object is used as a scratch container, so OpenPorts and placement
            // only see this tree's nodes and no device is attached across trees.
            var soORoomFirstTree = new SoORoom(new SoONode(soODevice, null), room.Name);

            // The sorted children are placed one after another; the tree's root is not among its
            // own children, so none is skipped.
            foreach (var device in devicesWithControllers.First().GetComponents<ChildDevices>().First().ChildrenDevices
                                                .Where(device => !Constants.Devices.WirelessDevices.Contains(device.DeviceType))
                                                .OrderBy(device => DevicePlacementOrder(device))
                                                .ThenByDescending(device => Constants.Devices.deviceRJ45Sockets[Constants.Devices.deviceFile[device.DeviceType]].Length - 1))
            {
                PlaceDeviceInRoom(device, soORoomFirstTree);
            }

            // The parent link and the child list are both set, keeping the node links consistent
            // in both directions.
            soORoomFirstTree.Root.parent = soORoom.Root;
            soORoom.Root.nodes.Add(soORoomFirstTree.Root);

            #region - Create tree for every device containing other root -

            // Sub-trees (without multiple root)
            foreach (var devTree in devicesWithControllers.Skip(1))
            {
                // Same ranking as the classic path, but applied only to this parent's listed
                // children rather than to every device in the room.
                var subSortedDevices = devTree.GetComponents<ChildDevices>().First().ChildrenDevices.Where(device => !Constants.Devices.WirelessDevices.Contains(device.DeviceType))
                                                            .OrderBy(device => DevicePlacementOrder(device))
                                                            .ThenByDescending(device => Constants.Devices.deviceRJ45Sockets[Constants.Devices.deviceFile[device.DeviceType]].Length - 1);

                // These variables are reused from the first tree; each is reset here so no value
                // from an earlier tree carries over.
                type = Constants.Devices.deviceFile[devTree.DeviceType];
                rootFile = baseDir + Constants.Common.DrawingsFolder + type + ".dwg";
                rootCircuit = string.Empty;
                rootLoads = new List<String>();
                
                if (devTree.GetComponents<Controller>().Any())
                {
                    rootCircuit = devTree.GetComponents<Controller>().First().Circuit;
                    rootLoads.AddRange(devTree.GetComponents<Load>().Select(x => x.Description));
                }

                soODevice = new SoODevice(type, rootLoads, rootCircuit, devTree.DeviceType.GetDeviceClass(), devTree.DeviceType, rootFile);

                if (soODevice.DeviceType.IsPanel() && soODevice.DeviceType != DeviceTypeEnum.RemoteMultiChannelRC)
                    soODevice.LMCPDimBanks = GetLMCPLabelOffset(soODevice.DeviceType, devTree.GetComponents<LoadBank>().Where(bank => bank.BankType == BankTypeEnum.Dimming).Count());

                // A fresh room per parent device keeps each sub-tree's open ports separate, as
                // with the first tree.
                var soORoomSubTree = new SoORoom(new SoONode(soODevice, null), room.Name);

                foreach (var device in subSortedDevices)
                {
                    PlaceDeviceInRoom(device, soORoomSubTree);
                }

                // Sub-trees become siblings of the first tree under the placeholder root, in the
                // order their parents appear.
                soORoomSubTree.Root.parent = soORoom.Root;
                soORoom.Root.nodes.Add(soORoomSubTree.Root);
            }

            // Wireless organization
            
            foreach (var device in wirelessDevices)
            {
                // Wireless devices are taken from every device in the room with a drawing, not
                // only from the children of the parent devices.
                var devType = Constants.Devices.deviceFile[device.DeviceType];
                var devFile = baseDir + Constants.Common.DrawingsFolder + devType + ".dwg";
                var devCircuit = string.Empty;
                var devLoads = new List<String>();

                if (device.GetComponents<Controller>().Any())
                {
                    devCircuit = device.GetComponents<Controller>().First().Circuit;
                    devLoads.AddRange(device.GetComponents<Load>().Select(x => x.Description));
                }

                var devSoODevice = new SoODevice(devType, devLoads, devCircuit, device.DeviceType.GetDeviceClass(), device.DeviceType, devFile);
                soORoom.WirelessDevices.Add(devSoODevice);
            }

            #endregion

            return soORoom;
        }

        /// <summary>
        /// Builds the panel label from the type and the dimming bank count. For example an LMCP24
        /// with 2 dimming banks gives "LMCP2410v_24" (2 × 12), and one with 0 banks gives
        /// "LMCP24Relay". An LMCP8 only tells dimming from relay, and other panels get no label (null).
        /// </summary>
        private string GetLMCPLabelOffset(DeviceTypeEnum deviceType, int dimBanks)
        {
            var label = "";
            switch (deviceType)
            {
                case DeviceTypeEnum.LMCP08:
                    label = "LMCP8" + (dimBanks > 0 ? "10v" : "Relay");
                    break;
                case DeviceTypeEnum.LMCP24:
                    label = "LMCP24" + (dimBanks > 0 ? "10v_" + (dimBanks * 12) : "Relay");
                    break;
                case DeviceTypeEnum.LMCP48:
                    label = "LMCP48" + (dimBanks > 0 ? "10v_" + (dimBanks * 12) : "Relay");
                    break;
                default:
                    label = null;
                    break;
            }

            return label;
        }

        /// <summary>
        /// Gives the rank used to sort wired devices before placement; lower values are placed
        /// first and so sit nearer the root.
        /// </summary>
        private Int32 DevicePlacementOrder(Device device)
        {
            switch (device.DeviceType.GetDeviceClass())
            {
                case DeviceClassEnum.BasModule:
                    // LMPBC is held back to 5 so it is placed after the other BAS modules, relay
                    // panels and controllers.
                    return(device.DeviceType == DeviceTypeEnum.LMPBC) ? 5 : 0;
                case DeviceClassEnum.RelayPanel:
                    // RemoteSingleChannelRC ranks 4, after the other relay panels at 2 and the
                    // controllers at 3.
                    return (device.DeviceType != DeviceTypeEnum.RemoteSingleChannelRC) ? 2 : 4;
                case DeviceClassEnum.RoomController:
                case DeviceClassEnum.PlugLoadController:
                case DeviceClassEnum.PartitionModule:
                    return 3;
                case DeviceClassEnum.OccupancySensor:
                case DeviceClassEnum.Daylighting:
                case DeviceClassEnum.WallMountedSensor:
                    return 6;
                case DeviceClassEnum.Switch:
                    return Int32.MaxValue;
                default:
                    {
                        // LMSE12 ranks alongside RemoteSingleChannelRC at 4; any other unlisted
                        // type ranks just ahead of switches, which go last.
                        return device.DeviceType == DeviceTypeEnum.LMSE12 ? 4 : int.MaxValue - 1;
                    }
            }
        }

        /// <summary>
        /// Converts one domain device to a report device and attaches it to the best open port of
        /// the given room's tree, creating room for it first when needed.
        /// </summary>
        private void PlaceDeviceInRoom(Device device, SoORoom room)
        {
            // OpenPorts() returns the nodes that can still accept a child, and they become the
            // candidates for PlaceNodeInRoom.
            var openPorts = room.OpenPorts();

            // A lone open port on an "LMBC-300 RJ45" node is treated the same as having no open
            // port at all.
            if (openPorts.Count == 0 || (openPorts.Count == 1 && openPorts[0].device.Name == "LMBC-300 RJ45"))
            {
                // The deepest leaf is chosen; among leaves of equal depth, the first in
                // LeafNodes() order wins.
                var lastLeafNode = room.LeafNodes().OrderByDescending(x => x.Depth()).First();
                var dwgPath = baseDir + Constants.Common.DrawingsFolder + "LMRJ-S8 RJ45.dwg";
                // The new LMRJ-S8 RJ45 node takes the leaf's place under the leaf's parent, and
                // the leaf moves under the new node, so the chain gains one level.
                var newNode = new SoONode(new SoODevice("LMRJ-S8 RJ45", new List<String>(), string.Empty, 0, DeviceTypeEnum.LMRJ_S8, dwgPath), lastLeafNode.parent);
                newNode.nodes.Add(lastLeafNode);
                // Removing and re-adding puts the new node at the end of the parent's child list,
                // not at the leaf's old position.
                lastLeafNode.parent.nodes.Remove(lastLeafNode);
                lastLeafNode.parent.nodes.Add(newNode);
                lastLeafNode.parent = newNode;

                // Open ports are read again so the newly inserted node's free sockets become
                // candidates.
                openPorts = room.OpenPorts();
            }

            var type              = Constants.Devices.deviceFile[device.DeviceType];
            var dwgFile          = baseDir + Constants.Common.DrawingsFolder + type + ".dwg";
            var circuit         = string.Empty;
            var loads            = new List<String>();

            if (device.GetComponents<Controller>().Any())
            {
                circuit = device.GetComponents<Controller>().First().Circuit;
                loads.AddRange(device.GetComponents<Load>().Select(x => x.Description));
            }

            var soODevice = new SoODevice(type, loads, circuit, device.DeviceType.GetDeviceClass(), device.DeviceType, dwgFile);

            // The device class picks the preference function: LMPBC and the other BAS modules use
            // different functions, and every class not listed, including relay panels and
            // switches, uses the switch preference.
            switch (device.DeviceType.GetDeviceClass())
            {
                case DeviceClassEnum.BasModule:
                    {
                        if (device.DeviceType == DeviceTypeEnum.LMPBC)
                        {
                            PlaceNodeInRoom(soODevice, openPorts, LMDIParentPreference);
                            break;
                        }
                        PlaceNodeInRoom(soODevice, openPorts, BasModuleParentPreference);
                        break;
                    }
                case DeviceClassEnum.RoomController:
                case DeviceClassEnum.PlugLoadController:
                    {
                        PlaceNodeInRoom(soODevice, openPorts, ControllerParentPreference);
                        break;
                    }
                case DeviceClassEnum.Daylighting:
                case DeviceClassEnum.WallMountedSensor:
                    {
                        PlaceNodeInRoom(soODevice, openPorts, DaylightingParentPreference);
                        break;
                    }
                case DeviceClassEnum.OccupancySensor:
                    {
                        PlaceNodeInRoom(soODevice, openPorts, OccupancyParentPreference);
                        break;
                    }
                default:
                    {
                        PlaceNodeInRoom(soODevice, openPorts, SwitchParentPreference);
                        break;
                    }
            }
        }

        /// <summary>
        /// Attaches the device under the open port that ranks lowest by the preference function,
        /// then by shallower depth, then by a longer socket array for the port's device. A rank of
        /// Int32.MaxValue only pushes a port back; such a port is still chosen when nothing better
        /// is open.
        /// </summary>
        private void PlaceNodeInRoom(SoODevice soODevice, List<SoONode> openPorts, Func<SoODevice, Int32> parentPreference)
        {
            // The socket lookup is keyed by the port device's Name, the drawing type string, so
            // every open port must have a deviceRJ45Sockets entry. First() assumes the list is not
            // empty, which PlaceDeviceInRoom tries to ensure by inserting an LMRJ-S8 RJ45 node.
            var node = openPorts.OrderBy(x => parentPreference(x.device))
                .ThenBy(x => x.Depth())
                .ThenByDescending(x => Constants.Devices.deviceRJ45Sockets[x.device.Name].Length - 1).First();
            // The new node is created with its parent already set, so its parent link and the
            // parent's child list agree.
            node.nodes.Add(new SoONode(soODevice, node));
        }

        /// <summary>
        /// BAS modules chain onto other BAS modules first (0), then onto controllers or partition
        /// modules (1), and onto anything else only as a last resort.
        /// </summary>
        private Int32 BasModuleParentPreference(SoODevice device)
        {
            switch (device.DeviceClass)
            {
                case DeviceClassEnum.RoomController:
                case DeviceClassEnum.PlugLoadController:
                case DeviceClassEnum.PartitionModule:
                    return 1;
                case DeviceClassEnum.BasModule:
                    return 0;
                default:
                    return Int32.MaxValue;
            }
        }

        /// <summary>
        /// LMPBC ranks every port 0 except other BAS modules, so among allowed ports depth alone
        /// decides, while non-LMPBC BAS modules are avoided.
        /// </summary>
        private Int32 LMDIParentPreference(SoODevice device)
        {
            if (device.DeviceClass == DeviceClassEnum.BasModule)
            {
                return device.DeviceType == DeviceTypeEnum.LMPBC ? 0 : Int32.MaxValue;
            }

            return 0;
        }

        /// <summary>
        /// Controllers chain onto controllers or partition modules first. Example: with open ports
        /// on a room controller (0), a sensor (Int32.MaxValue - 1) and a non-LMPBC BAS module
        /// (Int32.MaxValue), the room controller is chosen.
        /// </summary>
        private Int32 ControllerParentPreference(SoODevice device)
        {
            switch (device.DeviceClass)
            {
                case DeviceClassEnum.RoomController:
                case DeviceClassEnum.PlugLoadController:
                case DeviceClassEnum.PartitionModule:
                    return 0;
                case DeviceClassEnum.BasModule:
                    {
                        return device.DeviceType == DeviceTypeEnum.LMPBC ? Int32.MaxValue - 1 : Int32.MaxValue;
                    }
                default:
                    return Int32.MaxValue - 1;
            }
        }

        /// <summary>
        /// Daylighting and wall-mounted sensors prefer daylighting devices and relay panels (0),
        /// then controllers or partition modules (1), and avoid BAS modules, LMPBC slightly less
        /// than the others.
        /// </summary>
        private Int32 DaylightingParentPreference(SoODevice device)
        {
            switch (device.DeviceClass)
            {
                case DeviceClassEnum.RoomController:
                case DeviceClassEnum.PlugLoadController:
                case DeviceClassEnum.PartitionModule:
                    return 1;
                case DeviceClassEnum.Daylighting:
                case DeviceClassEnum.RelayPanel:
                    return 0;
                case DeviceClassEnum.BasModule:
                    {
                        return device.DeviceType == DeviceTypeEnum.LMPBC ? Int32.MaxValue - 1 : Int32.MaxValue;
                    }
                default:
                    return Int32.MaxValue - 1;
            }
        }

        /// <summary>
        /// Occupancy sensors chain onto occupancy or wall-mounted sensors first (0), then onto
        /// controllers or partition modules (1), with the same BAS ranking as the daylighting
        /// preference.
        /// </summary>
        private Int32 OccupancyParentPreference(SoODevice device)
        {
            switch (device.DeviceClass)
            {
                case DeviceClassEnum.RoomController:
                case DeviceClassEnum.PlugLoadController:
                case DeviceClassEnum.PartitionModule:
                    return 1;
                case DeviceClassEnum.OccupancySensor:
                case DeviceClassEnum.WallMountedSensor:
                    return 0;
                case DeviceClassEnum.BasModule:
                    {
                        return device.DeviceType == DeviceTypeEnum.LMPBC ? Int32.MaxValue - 1 : Int32.MaxValue;
                    }
                default:
                    return Int32.MaxValue - 1;
            }
        }

        /// <summary>
        /// Used for every class without its own preference: switches chain onto switches (0), then
        /// onto daylighting devices or relay panels (1), and onto controllers only at the default
        /// rank.
        /// </summary>
        private Int32 SwitchParentPreference(SoODevice device)
        {
            switch (device.DeviceClass)
            {
                case DeviceClassEnum.Daylighting:
                case DeviceClassEnum.RelayPanel:
                    return 1;
                case DeviceClassEnum.Switch:
                    return 0;
                case DeviceClassEnum.BasModule:
                    {
                        return device.DeviceType == DeviceTypeEnum.LMPBC ? Int32.MaxValue - 1 : Int32.MaxValue;
                    }
                default:
                    return Int32.MaxValue - 1;
            }
        }
    }
}
