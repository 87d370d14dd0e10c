/*
 * Builds a device wiring diagram as a single CAD block and inserts it into the current layout of
 * the shared image. The node tree is walked depth-first. Each device drawing is imported into the
 * image, moved into the block at a position derived from its parent and earlier siblings, and
 * given socket points read from the xref that was just imported. A polyline is then routed from
 * the device to its parent's output socket. Wireless devices are stacked in columns to the right
 * of the tree, and the finished block is scaled and inserted so it fits a fixed area.
 */
using CADImport;
using GARRIVAN.SoOReport.Helpers;
using GARRIVAN.SoOReport.Helpers.Draw;
using GARRIVAN.SoOReport.Models;
using System.Windows.Forms;

namespace GARRIVAN.SoOReport.Services
{
    class DeviceDiagramService
    {
        public DeviceDiagramService(CADImage _cadImage, CADStyle _style)
        {
            cadImage = _cadImage;
            style = _style;

            // The block and both helpers are created together, so everything the helpers draw
            // lands in this one block rather than directly in the layout.
            deviceDiagramBlock = new CADBlock();
            linesHelper = new LinesHelper(cadImage, deviceDiagramBlock);
            cadImageDrawingHelper = new CadImageDrawingHelper(cadImage, deviceDiagramBlock);
        }

        public CADImage cadImage { get; set; }
        public CADStyle style { get; set; }
        private LinesHelper linesHelper { get; set; }
        private CadImageDrawingHelper cadImageDrawingHelper { get; set; }
        private CADBlock deviceDiagramBlock { get; set; }

        /// <summary>
        /// The order matters. DrawTree sets every device's TopLeft, BottomRight and Center, and
        /// DrawWirelessDevices reads the tree's extents from those. PlaceBlockToImage measures the
        /// entities already in the block, so it must run last.
        /// </summary>
        public void GenerateDeviceDiagram(Node rootNode, List<Device> wirelessDevices)
        {
            InitDeviceDiagramBlock();
            DrawTree(rootNode);

            DrawWirelessDevices(rootNode, wirelessDevices);

            PlaceBlockToImage();
        }

        private void InitDeviceDiagramBlock()
        {
            deviceDiagramBlock.Converter = new CADConverter();
            // The current layout's EntName is appended, so each layout gets its own block name.
            deviceDiagramBlock.Name = "DeviceDiagramXrefs" + cadImage.CurrentLayout.EntName;
            deviceDiagramBlock.Flags = 2;
            cadImageDrawingHelper.AddEntityToSection(ConvSection.Blocks, deviceDiagramBlock);
        }

        private void PlaceBlockToImage()
        {
            CADInsert newEntity = new CADInsert();
            newEntity.Block = deviceDiagramBlock;
            double scale;
            newEntity.Point = GetCenteredPositionAndScale(out scale);
            newEntity.Scale = new DPoint(scale, scale, scale);

            cadImageDrawingHelper.PlaceEntity(newEntity);
        }

        /// <summary>
        /// Picks one uniform scale so the block fits inside MaxDeviceDiagramWidth by
        /// MaxDeviceDiagramHeight, then offsets the insertion point from DeviceDiagramStartPosition
        /// to spread the leftover space.
        /// </summary>
        private DPoint GetCenteredPositionAndScale(out double scale)
        {
            DPoint newPoint = Constants.DeviceDiagramStartPosition;
            // Despite their names, blockWidth is the vertical extent (top minus bottom) and
            // blockHeighth is the horizontal extent. Both span all entity boxes, so an empty block
            // makes Max/Min throw.
            double blockWidth = deviceDiagramBlock.Entities.Max(x => x.Box.top) - deviceDiagramBlock.Entities.Min(x => x.Box.bottom);
            double blockHeighth = deviceDiagramBlock.Entities.Max(x => x.Box.right) - deviceDiagramBlock.Entities.Min(x => x.Box.left);

            double k1 = blockWidth / Constants.MaxDeviceDiagramHeight;
            double k2 = blockHeighth / Constants.MaxDeviceDiagramWidth;
            // The axis that overflows most sets the scale. For example, a vertical extent of 200
            // against a max height of 100 gives k1 = 2, and a horizontal extent of 300 against a
            // max width of 200 gives k2 = 1.5. Since k1 is larger, scale = 100 / 200 = 0.5.
            scale = k1 > k2 ? Constants.MaxDeviceDiagramHeight / blockWidth : Constants.MaxDeviceDiagramWidth / blockHeighth;

            // For X, the scaled left edge is shifted back to the start X, plus half the unused
            // width. In the example above, the scaled width is 150, so the block moves 25 units
            // right of the start.
            newPoint = new DPoint(
                newPoint.X - (deviceDiagramBlock.Entities.Min(x => x.Box.left) * scale - Math.Abs(Constants.MaxDeviceDiagramWidth - blockHeighth * scale) / 2),
                newPoint.Y + (deviceDiagramBlock.Entities.Max(x => x.Box.top) - Math.Abs(Constants.MaxDeviceDiagramHeight - blockWidth * scale) / 2),
                0);

            return newPoint;
        }

        /// <summary>
        /// Depth-first recursion. branchIndex is -1 for the root and the child's position among its
        /// siblings otherwise. It selects both the start point and the parent's output socket used
        /// for the connection.
        /// </summary>
        private void DrawTree(Node rootNode, int branchIndex = -1)
        {
            if (!rootNode.isZombieDevice)
            {
                Device device = rootNode.device;
                var startPoint = GetStartPoint(rootNode, branchIndex);

                DrawDevice(device, startPoint);
                // This must follow DrawDevice, because socket lookup reads the last block in the
                // converter, which is the xref that DrawDevice just imported.
                AddSocketsToDevice(device);

                // This relies on the device's insert being the block's last entity at this point,
                // which is why it runs before any label is added.
                GetCurrentDevicePosition(device);

                if (device.LMCPDimBanks != null)
                {
                    // Both the label text and its offset from the start point are looked up by the
                    // device's LMCPDimBanks value.
                    cadImageDrawingHelper.AddTextLineToBlock(
                        Constants.Devices.LMCPDimLabelText[device.LMCPDimBanks],
                        startPoint + Constants.Devices.LMCPDimLabelCoordinates[device.LMCPDimBanks],
                        2.5,
                        0,
                        style,
                        cadImage.Converter.LayerByName("Default"),
                        System.Drawing.FontStyle.Regular, System.Drawing.Color.Black);
                }
            }
            else
            {
                // A zombie node is not drawn but gets a placeholder box so its children can be
                // positioned. GetStartPoint then gives a child Y = Outline - Outline = 0 and X =
                // TopLeft.X = Outline, so the first child starts at (Outline, 0).
                rootNode.device.TopLeft = new DPoint(Constants.Outline, 0, 0);
                rootNode.device.BottomRight = new DPoint(0, Constants.Outline, 0);
                rootNode.device.Center = new DPoint(0, 0, 0);
            }
            
            // No line is drawn to a zombie parent, so children of a zombie root appear
            // unconnected.
            if (rootNode.parent != null && !rootNode.parent.isZombieDevice)
            {
                DrawLinesToParent(rootNode, branchIndex);
            }   

            if (rootNode.nodes.Any())
            {
                for (int i = 0; i < rootNode.nodes.Count(); i++)
                {
                    // Children are drawn in order, because each child's start X depends on the
                    // extents of the subtrees of the siblings before it.
                    DrawTree(rootNode.nodes.ToList()[i], i);
                }
            }

            if (!rootNode.isZombieDevice)
            {
                // The start point is recomputed here. It gives the same value as before, since it
                // depends only on the parent and earlier siblings, which are already placed. The
                // labels are added after the whole subtree.
                DrawLabelsOnDevice(rootNode.device, GetStartPoint(rootNode, branchIndex));
            }
        }

        /// <summary>
        /// Lays out wireless devices in columns to the right of the tree's rightmost X. Each device
        /// goes below the previous one, and a new column starts whenever the next slot would reach
        /// the tree's lowest Y.
        /// </summary>
        private void DrawWirelessDevices(Node node, List<Device> wirelessDevices)
        {
            if (wirelessDevices.Any())
            {
                // Y decreases downward, so TopLeft.Y is the upper edge. The first column is
                // aligned with the root's top.
                var startPoint = new DPoint(GetMaxX(node) + Constants.Outline, node.device.TopLeft.Y, 0);

                if (node.isZombieDevice)
                {
                    // A zombie root's placeholder top is 0, so the column aligns with the first
                    // child's top instead, or with 0 when there are no children.
                    double firstNodeTopPoint = node.nodes.FirstOrDefault()?.device.TopLeft.Y ?? 0;
                    startPoint = new DPoint(GetMaxX(node) + Constants.Outline, firstNodeTopPoint, 0);
                }
                
                DrawDevice(wirelessDevices[0], startPoint);
                for (int i = 1; i < wirelessDevices.Count; i++)
                {
                    // This is the box of the wireless device just drawn, because DrawDevice
                    // appends it last. The next device goes one Outline below it at the same left
                    // edge.
                    DRect box = deviceDiagramBlock.Entities.Last().Box;
                    DPoint newStartPoint = new DPoint(box.left, box.bottom - Constants.Outline, 0);

                    if (newStartPoint.Y <= GetBlockMinY(node))
                    {
                        // The new column starts one Outline right of the previous device and
                        // returns to the first column's top Y.
                        newStartPoint = new DPoint(box.right + Constants.Outline, startPoint.Y, 0);
                    }

                    DrawDevice(wirelessDevices[i], newStartPoint);
                }
            }
        }

        /// <summary>
        /// Imports a device drawing, moves it so its box's top-left corner sits on startPoint, and
        /// transfers it from the current layout into the diagram block. Any exception shows a
        /// message naming the file, and the device is left undrawn.
        /// </summary>
        private void DrawDevice(Device device, DPoint startPoint)
        {
            try
            {
                CADImage deviceDrawing;
                // Drawings are cached by file path, so each file is loaded from disk and has its
                // colors and draw mode copied from the target image only once per cache lifetime.
                if (!CacheHelper.DeviceDrawingCache.Keys.Contains(device.FilePath))
                {
                    deviceDrawing = CADImage.CreateImageByExtension(device.FilePath);
                }
                else
                {
                    deviceDrawing = CacheHelper.DeviceDrawingCache[device.FilePath];
                }

                if (deviceDrawing != null)
                {
                    if (!CacheHelper.DeviceDrawingCache.Keys.Contains(device.FilePath))
                    {
                        deviceDrawing.LoadFromFile(device.FilePath);
                        deviceDrawing.BackgroundColor = cadImage.BackgroundColor;
                        deviceDrawing.DefaultColor = cadImage.DefaultColor;
                        deviceDrawing.DrawMode = cadImage.DrawMode;
                        CacheHelper.DeviceDrawingCache.Add(device.FilePath, deviceDrawing);
                    }

                    // AddScaledDXF adds the drawing to the current layout at the origin. That new
                    // entity is the layout's last one, which is why it is taken from there.
                    cadImage.AddScaledDXF(deviceDrawing, device.FilePath, new DPoint(0, 0, 0), Constants.ImportDeviceScale);
                    
                    var lastEntity = cadImage.CurrentLayout.Entities.Last();
                    lastEntity.ChangeEntity(startPoint.X - lastEntity.Box.left, startPoint.Y - lastEntity.Box.top, 0, (lastEntity as CADInsert)?.Converter);

                    deviceDiagramBlock.AddEntity(lastEntity);
                    // The entity is removed from the layout after being added to the block, so it
                    // is rendered only through the block insert.
                    cadImage.CurrentLayout.Entities.Remove(lastEntity);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"There was a problem importing this file. File name: { device.FilePath }");
            }
        }

        /// <summary>
        /// Places load descriptions at coordinates keyed by device name. Descriptions beyond the
        /// number of defined coordinates are skipped, although i still counts them.
        /// </summary>
        private void DrawLabelsOnDevice(Device device, DPoint startPoint)
        {
            if (device.LoadsDescriptions.Any() && Constants.Devices.DeviceLoadLabelCoordinates.Keys.Contains(device.Name))
            {
                int i = 0;
                foreach (var lable in device.LoadsDescriptions)
                {
                    if (i < Constants.Devices.DeviceLoadLabelCoordinates[device.Name].Count())
                    {
                        cadImageDrawingHelper.AddTextLineToBlock(
                            lable,
                            new DPoint(startPoint.X + Constants.Devices.DeviceLoadLabelCoordinates[device.Name][i].X, startPoint.Y + Constants.Devices.DeviceLoadLabelCoordinates[device.Name][i].Y, 0),
                            2.5,
                            0,
                            style,
                            cadImage.Converter.LayerByName("Default"),
                            System.Drawing.FontStyle.Regular, System.Drawing.Color.Black);

                        // The label is first created at the target point and then moved by (target
                        // - box center), so its center lands on the target. For example, a box
                        // center 4 right and 1 above the target is shifted by (-4, -1).
                        var lastLabel = deviceDiagramBlock.Entities.Last();
                        lastLabel.ChangeEntity(
                            startPoint.X + Constants.Devices.DeviceLoadLabelCoordinates[device.Name][i].X - lastLabel.Box.Center.X,
                            startPoint.Y + Constants.Devices.DeviceLoadLabelCoordinates[device.Name][i].Y - lastLabel.Box.Center.Y,
                            0,
                            (lastLabel as CADText)?.Converter);
                    }
                    
                    i++;
                }
            }
            // The circuit number uses its own per-name coordinate and is not recentered, so the
            // coordinate is its insertion point.
            if (!String.IsNullOrWhiteSpace(device.CircuitNumber) && Constants.Devices.DeviceCircuitLabelCoordinates.Keys.Contains(device.Name))
            {
                cadImageDrawingHelper.AddTextLineToBlock(
                    device.CircuitNumber,
                    new DPoint(startPoint.X + Constants.Devices.DeviceCircuitLabelCoordinates[device.Name].X, startPoint.Y + Constants.Devices.DeviceCircuitLabelCoordinates[device.Name].Y, 0),
                    3,
                    0,
                    style,
                    cadImage.Converter.LayerByName("Default"),
                    System.Drawing.FontStyle.Regular, System.Drawing.Color.Black);
            }
        }

        /// <summary>
        /// Turns the device's configured socket entity numbers into points measured from the
        /// drawing's left and bottom edges. The first point is the input, and the rest are outputs
        /// in branch order. The dictionary lookup throws if the device name has no entry.
        /// </summary>
        private void AddSocketsToDevice(Device device)
        {
            var rj45sockets = GetRJ45s(Constants.Devices.deviceRJ45Sockets[device.Name]);
            var centerPoints = GetCenterPoints(rj45sockets);

            if (Constants.Devices.DevicesWithOnlyOutputs.Contains(device.Name))
            {
                // For output-only devices the first point is still dropped, so no input socket is
                // set.
                device.OutputSockets = centerPoints.Skip(1).ToList();
            }
            else
            {
                device.InputSocket = centerPoints[0];
                device.OutputSockets = centerPoints.Skip(1).ToList();

                SwapDeviceSocketsIfNeeded(device);
            }
        }
        
        /// <summary>
        /// Each output that lies higher than the current input is swapped with it, so the input
        /// ends up as the topmost socket. For example, input Y 2 with outputs [5, 3, 7] ends as
        /// input 7 with outputs [2, 3, 5]. The output order, and therefore the branch-to-socket
        /// mapping, can change.
        /// </summary>
        private void SwapDeviceSocketsIfNeeded(Device device)
        {
            for (int i = 0; i < device.OutputSockets.Count; i++)
            {
                if (device.OutputSockets[i].Y > device.InputSocket.Y)
                {
                    var temp = device.InputSocket;
                    device.InputSocket = device.OutputSockets[i];
                    device.OutputSockets[i] = temp;
                }
            }
        }

        private void GetCurrentDevicePosition(Device device)
        {
            var newDeviceBox = deviceDiagramBlock.Entities.Last().Box;
            device.TopLeft = newDeviceBox.TopLeft;
            device.BottomRight = newDeviceBox.BottomRight;
            device.Center = newDeviceBox.Center;
        }
        
        private void DrawLinesToParent(Node node, int branchIndex)
        {
            var device = node.device;
            var parent = node.parent.device;

            // Socket points are stored relative to the unscaled drawing's left and bottom edges.
            // They are scaled by ImportDeviceScale and added to the bounding box's bottom-left
            // corner (TopLeft.X, BottomRight.Y).
            DPoint parentOutputSocket = new DPoint(parent.TopLeft.X, parent.BottomRight.Y, 0) + new DPoint(parent.OutputSockets.ToList()[branchIndex].X * Constants.ImportDeviceScale.X, parent.OutputSockets.ToList()[branchIndex].Y * Constants.ImportDeviceScale.Y, 0);

            List<DPoint> points = new List<DPoint>();
            points.Add(new DPoint(device.TopLeft.X + device.InputSocket.X * Constants.ImportDeviceScale.X, device.BottomRight.Y + device.InputSocket.Y * Constants.ImportDeviceScale.Y, 0));

            // If the input lies below the device's center, the line first drops 1/7 Outline
            // beneath the device, moves 1/5 Outline left of it, and then rises.
            if (device.Center.Y > points.Last().Y)
            {
                // go 1/7 outline down
                points.Add(new DPoint(
                    points.Last().X,
                    device.BottomRight.Y - Constants.Outline / 7,
                    0));

                // go 1/5 outline left
                points.Add(new DPoint(
                    device.TopLeft.X - Constants.Outline / 5,
                    points.Last().Y,
                    0));

                // The line rises to a lane above the device's top at k/7 of an Outline, where k is
                // branchIndex + 1 or 5 - branchIndex depending on where the line sits relative to
                // the parent. For example, branch 0 uses lane 1 or 5, and branch 2 uses lane 3
                // either way.
                points.Add(new DPoint(
                    points.Last().X,
                    device.TopLeft.Y + ((parent.Center.Y < parentOutputSocket.Y) ? ((points.Last().X > parent.BottomRight.X + (5 - branchIndex) * Constants.Outline / 7) ? branchIndex + 1 : (5 - branchIndex)) : (points.Last().X > parentOutputSocket.X ? branchIndex + 1 : 5 - branchIndex)) * Constants.Outline / 7,
                    0));
            }
            else
            {
                points.Add(new DPoint(
                    points.Last().X,
                    device.TopLeft.Y + ((parent.Center.Y < parentOutputSocket.Y) ? ((points.Last().X > parent.BottomRight.X + (5 - branchIndex) * Constants.Outline / 7) ? branchIndex + 1 : (5 - branchIndex)) : (points.Last().X > parentOutputSocket.X ? branchIndex + 1 : 5 - branchIndex)) * Constants.Outline / 7,
                    0));
            }
            
            // When the parent's socket is on its upper half, the line goes right of the parent by
            // (branchIndex + 1)/7 Outline and climbs to the same offset above the parent's top
            // before turning toward the socket.
            if (parent.Center.Y < parentOutputSocket.Y)
            {
                points.Add(new DPoint(
                    parent.BottomRight.X + (branchIndex + 1) * Constants.Outline / 7,
                    points.Last().Y,
                    0));
                points.Add(new DPoint(
                    points.Last().X,
                    parent.TopLeft.Y + (branchIndex + 1) * Constants.Outline / 7,
                    0));
            }

            //add parent point and draw
            points.Add(new DPoint(
                    parentOutputSocket.X,
                    points.Last().Y,
                    0));

            points.Add(parentOutputSocket);

            // The corner list runs from the child input to the parent socket and is drawn as a
            // polyline with rounded corners of ArcRadius.
            linesHelper.DrawFilletLinesInBlock(points, Constants.ArcRadius);
        }

        /// <summary>
        /// The root (branchIndex -1) starts at the origin. A child starts one Outline below its
        /// parent's bottom, at the parent's left X. Later siblings are pushed right to one Outline
        /// past the previous sibling's whole subtree. For example, with a parent left of 0, a
        /// previous subtree max X of 120 and an Outline of 40, X becomes 160.
        /// </summary>
        private DPoint GetStartPoint(Node node, int branchIndex)
        {
            DPoint newStartPoint = new DPoint(0, 0, 0);
            if (branchIndex >= 0)
            {
                newStartPoint.Y = node.parent.device.BottomRight.Y - Constants.Outline;
                newStartPoint.X = node.parent.device.TopLeft.X;
                if (branchIndex > 0)
                {
                    double newX = GetMaxX(node.parent.nodes[branchIndex - 1]) + Constants.Outline;
                    if (newStartPoint.X < newX)
                    {
                        newStartPoint.X = newX; 
                    }
                }
            }

            return newStartPoint;
        }

        /// <summary>
        /// Returns the largest BottomRight.X in the subtree. It is only meaningful after DrawTree
        /// has set the positions of every node in it.
        /// </summary>
        private double GetMaxX(Node node)
        {
            double maxX = node.device.BottomRight.X;

            foreach (var nextNode in node.nodes)
            {
                var newMaxX = GetMaxX(nextNode);
                if (maxX < newMaxX)
                {
                    maxX = newMaxX;
                }
            }

            return maxX;
        }

        /// <summary>
        /// Returns the lowest BottomRight.Y in the subtree. Since Y decreases downward, this is the
        /// bottom of the drawn tree.
        /// </summary>
        private double GetBlockMinY(Node node)
        {
            double minY = node.device.BottomRight.Y;

            foreach (var nextNode in node.nodes)
            {
                var newMinY = GetBlockMinY(nextNode);
                if (minY > newMinY)
                {
                    minY = newMinY;
                }
            }

            return minY;
        }

        /// <summary>
        /// For each socket, X is its center's offset from the drawing's left edge. Y uses the
        /// socket's outward edge relative to the drawing's bottom: the bottom edge if the socket
        /// lies below the drawing's center, otherwise the top edge. An exception shows a message
        /// and returns the points gathered so far.
        /// </summary>
        private List<DPoint> GetCenterPoints(List<CADEntity> rs45sockets)
        {
            var centerPoints = new List<DPoint>();
            try
            {
                foreach (CADEntity rs45socket in rs45sockets)
                {
                    // The last block in the converter is taken to be the xref just imported, and
                    // its first entity's box serves as the reference frame.
                    var lastXref = cadImage.Converter.Blocks[cadImage.Converter.Blocks.Count - 1];
                    CADEntity lastEntityBlockInLastXref = lastXref.Entities[0];
                    DPoint point = new DPoint(rs45socket.Box.Center.X - lastEntityBlockInLastXref.Box.left, rs45socket.Box.Center.Y < lastEntityBlockInLastXref.Box.Center.Y ? rs45socket.Box.BottomRight.Y - lastEntityBlockInLastXref.Box.bottom : rs45socket.Box.TopLeft.Y - lastEntityBlockInLastXref.Box.bottom, 0);
                    centerPoints.Add(point);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return centerPoints;
        }

        private List<CADEntity> GetRJ45s(int[] entityNumbers)
        {
            List<CADEntity> rs45Sockets = new List<CADEntity>();
            var lastXref = cadImage.Converter.Blocks[cadImage.Converter.Blocks.Count - 1];
            // The first entity of the last block is cast to CADXRef. The cast throws if that block
            // holds anything else.
            var lastXrefEntities = ((CADXRef)lastXref.Entities[0]).CADImage.CurrentLayout.Entities;

            foreach (var entityNumber in entityNumbers)
            {
                // Entity numbers are indices into the xref's current-layout entity list. An
                // out-of-range number throws.
                rs45Sockets.Add(lastXrefEntities[entityNumber]);
            }

            return rs45Sockets;
        }
    }
}
