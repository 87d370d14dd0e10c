/*
 * Writes the room's name, description, bill of materials and sequence of operation into one text
 * block, and inserts that block into the current layout. The block and its drawing helper are
 * static and replaced on every GenerateTextSection call, so the three steps must run in order for
 * a single image. Each item is positioned from the box of the entity added just before it, so the
 * text flows downward in insertion order.
 */
using CADImport;
using GARRIVAN.SoOReport.Helpers;
using GARRIVAN.SoOReport.Helpers.Draw;
using GARRIVAN.SoOReport.Models;

namespace GARRIVAN.SoOReport.Services
{
    internal static class TextSectionService
    {
        static CADBlock textSectionBlock { get; set; }
        static CadImageDrawingHelper cadImageDrawingHelper { get; set; }
        /// <summary>
        /// This is the box of the most recently added entity. When the block is empty it is a
        /// default DRect, so the first item placed relative to it is based on that empty box.
        /// </summary>
        static DRect prevItemBox => textSectionBlock.Entities.LastOrDefault()?.Box ?? new DRect();

        public static void GenerateTextSection(SoOReportRoom room, CADImage cadImage, CADStyle style)
        {
            InitTextSectionBlock(cadImage);
            FillTextSection(room, cadImage, style);
            PlaceBlockToImage(cadImage);
        }

        private static void InitTextSectionBlock(CADImage cadImage)
        {
            textSectionBlock = new CADBlock();
            textSectionBlock.Converter = new CADConverter();
            // The current layout's EntName is appended, so each layout gets its own block name.
            textSectionBlock.Name = "TextSectionXrefs" + cadImage.CurrentLayout.EntName;
            textSectionBlock.Flags = 2;
            cadImageDrawingHelper = new CadImageDrawingHelper(cadImage, textSectionBlock);
            cadImageDrawingHelper.AddEntityToSection(ConvSection.Blocks, textSectionBlock);
        }

        private static void FillTextSection(SoOReportRoom room, CADImage cadImage, CADStyle style)
        {
            // The room name, if present, anchors the block at its local origin. Everything after
            // it is placed below it.
            if (!String.IsNullOrWhiteSpace(room.Name))
            {
                cadImageDrawingHelper.AddTextLineToBlock(
                    room.Name,
                    new DPoint(0, 0, 0),
                    6,
                    0,
                    style,
                    cadImage.Converter.LayerByName("Default"),
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.Color.Black);
            }

            if (!String.IsNullOrWhiteSpace(room.RoomDescription))
            {
                // Each multiline item starts at the previous item's left X and one
                // LineHeightForCadMText below its bottom edge.
                cadImageDrawingHelper.AddMultilineTextToBlock(
                    room.RoomDescription,
                    new DPoint(prevItemBox.TopLeft.X, prevItemBox.BottomRight.Y - Constants.LineHeightForCadMText, 0),
                    5,
                    Constants.TextLineMaxWidth,
                    style,
                    cadImage.Converter.LayerByName("Default"),
                    System.Drawing.Color.Black);
            }

            if (room.DisplayDeviceList.Any())
            {
                // A heading sits 8 + 5 = 13 units below the previous item, a larger gap than
                // between list entries.
                cadImageDrawingHelper.AddTextLineToBlock(
                    "BILL OF MATERIALS",
                    new DPoint(prevItemBox.TopLeft.X, prevItemBox.BottomRight.Y - 8 - 5, 0),
                    6,
                    0,
                    style,
                    cadImage.Converter.LayerByName("Default"),
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.Color.Black);

                // Each list entry is placed below the one before it, because prevItemBox is
                // re-read after every addition.
                foreach (var item in room.DisplayDeviceList)
                {
                    cadImageDrawingHelper.AddMultilineTextToBlock(
                        item,
                        new DPoint(prevItemBox.TopLeft.X, prevItemBox.BottomRight.Y - Constants.LineHeightForCadMText, 0),
                        5,
                        Constants.TextLineMaxWidth,
                        style,
                        cadImage.Converter.LayerByName("Default"),
                        System.Drawing.Color.Black);
                }
            }
           
            if (room.DisplaySoODescriptionList.Any())
            {
                cadImageDrawingHelper.AddTextLineToBlock(
                        "SEQUENCE OF OPERATION",
                        new DPoint(prevItemBox.TopLeft.X, prevItemBox.BottomRight.Y - 8 - 5, 0),
                        6,
                        0,
                        style,
                        cadImage.Converter.LayerByName("Default"),
                        System.Drawing.FontStyle.Bold,
                        System.Drawing.Color.Black);

                foreach (var item in room.DisplaySoODescriptionList)
                {
                    cadImageDrawingHelper.AddMultilineTextToBlock(
                        item,
                        new DPoint(prevItemBox.TopLeft.X, prevItemBox.BottomRight.Y - Constants.LineHeightForCadMText, 0),
                        5,
                        Constants.TextLineMaxWidth,
                        style,
                        cadImage.Converter.LayerByName("Default"),
                        System.Drawing.Color.Black);
                }
            }
        }

        private static void PlaceBlockToImage(CADImage cadImage)
        {
            CADInsert newEntity = new CADInsert();
            newEntity.Block = textSectionBlock;
            // The text block is inserted unscaled at TextSectionStartPosition, unlike the device
            // diagram, which is scaled to fit.
            var scale = 1d;
            newEntity.Point = Constants.TextSectionStartPosition;
            newEntity.Scale = new DPoint(scale, scale, scale);

            cadImageDrawingHelper.PlaceEntity(newEntity);
        }
    }
}
