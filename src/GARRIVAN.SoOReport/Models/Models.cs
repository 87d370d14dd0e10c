/*
 * Models a room's devices as a tree: a Room holds a root Node, and each Node wraps a Device and
 * links to its parent and children, so the tree is walked down for leaf and open-port queries and
 * up for depth. SoOReportRoom separately holds one room's report titles, drawing number, date and
 * display lists.
 */
using CADImport;
using GARRIVAN.DeviceTypes.Enums;
using GARRIVAN.Domain;
using System.Text.Json;

namespace GARRIVAN.SoOReport.Models
{
    /// <summary>
    /// Name doubles as the key into the RJ45 socket table that Room uses to count open ports; the
    /// point properties start unset.
    /// </summary>
    internal class Device(string name, IEnumerable<string> loadsDescriptions, string circuitNumber, DeviceClassEnum dClass, DeviceTypeEnum dType, string filePath)
    {
        public string Name = name;
        public IEnumerable<string> LoadsDescriptions = loadsDescriptions;
        public string CircuitNumber = circuitNumber;
        public DeviceClassEnum DeviceClass = dClass;
        public DeviceTypeEnum DeviceType = dType;

        //From the dxf
        public DPoint TopLeft { get; set; }
        public DPoint BottomRight { get; set; }
        public DPoint Center { get; set; }
        public DPoint InputSocket { get; set; }
        public List<DPoint> OutputSockets { get; set; }

        public string FilePath { get; set; } = filePath;

        public string? LMCPDimBanks { get; set; }
    }

    /// <summary>
    /// Tree node for one device; a null parent marks the top of the tree, which Depth counts as
    /// level 1.
    /// </summary>
    internal class Node
    {
        public bool isZombieDevice;
        public Device device;
        public Node parent;
        public List<Node> nodes;

        public Node(Device device, Node parent)
        {
            this.device = device;
            this.parent = parent;
            this.nodes = new List<Node>();
            this.isZombieDevice = false;
        }

        /// <summary>
        /// Counts levels by recursing up the parent chain: a root returns 1, its child 2, a
        /// grandchild 3.
        /// </summary>
        public int Depth()
        {
            var d = 1;
            if (parent is not null)
            {
                d += parent.Depth();
            }
            return d;
        }
    }

    internal class Room
    {
        public Node Root;
        public string Name;
        public List<Device> WirelessDevices = new List<Device>();

        public Room(Node root, string name = "")
        {
            Root = root;
            Name = name;
        }

        public List<Node> OpenPorts()
        {
            var ret = new List<Node>();
            ret.AddRange(GetOpenPorts(Root));

            return ret;
        }

        public List<Node> LeafNodes()
        {
            var ret = new List<Node>();
            ret.AddRange(GetLeafNodes(Root));
            return ret;
        }

        /// <summary>
        /// Adds the node once per free socket, where free means socket count minus one minus
        /// attached children, then recurses into every child. For example, 4 sockets and 1 child:
        /// x=3 and x=2 pass, x=1 stops, giving two entries. A zero or negative count leaves the
        /// node out.
        /// </summary>
        private List<Node> GetOpenPorts(Node root)
        {
            var ret = new List<Node>();

            for (int x = Constants.Devices.deviceRJ45Sockets[root.device.Name].Length - 1; x - root.nodes.Count > 0; x--)
            {
                ret.Add(root);
            }

            foreach (var node in root.nodes)
            {
                ret.AddRange(GetOpenPorts(node));
            }

            return ret;
        }

        /// <summary>
        /// A node with no children is a leaf, so a room whose root has no children yields just the
        /// root.
        /// </summary>
        private List<Node> GetLeafNodes(Node node)
        {
            var ret = new List<Node>();
            if (node.nodes.Count == 0)
            {
                ret.Add(node);
            }
            else
            {
                foreach (var child in node.nodes)
                {
                    ret.AddRange(GetLeafNodes(child));
                }
            }
            return ret;
        }
    }

    public class SoOReportRoom
    {
        /// <summary>
        /// Strings and lists start empty and Date starts at today's date with no time part;
        /// RoomInstance is left unset.
        /// </summary>
        public SoOReportRoom()
        {
            Name = String.Empty;
            RoomDescription = String.Empty;
            TitleLine1 = String.Empty;
            TitleLine2 = String.Empty;
            DrawingNumber = String.Empty;
            DisplayDeviceList = new List<string>();
            DisplaySoODescriptionList = new List<string>();
            Date = DateTime.Now.Date;
        }
        public GARRIVAN.Domain.Room RoomInstance { get; set; }
        public string Name { get; set; }
        public string RoomDescription { get; set; }
        public string TitleLine1 { get; set; }
        public string TitleLine2 { get; set; }
        public string DrawingNumber { get; set; }
        public DateTime? Date { get; set; }
        public IEnumerable<string> DisplayDeviceList { get; set; }
        public IEnumerable<string> DisplaySoODescriptionList { get; set; }
    }
}
