/*
 * Produces a complete report image for one room. A new image and layout are created, and the
 * layout order is temporarily rearranged so the new layout can be made current. The blank template
 * and header, the text section and the device diagram are then drawn onto it. Finally, extents are
 * computed and the original layout order is restored. The device drawing cache is reset for every
 * report.
 */
using CADImport;
using GARRIVAN.SoOReport.Helpers;
using GARRIVAN.SoOReport.Helpers.Dto;
using GARRIVAN.SoOReport.Helpers.Draw;
using GARRIVAN.SoOReport.Models;

namespace GARRIVAN.SoOReport.Services
{
    public class SoOReportGeneratorService
    {
        private readonly SoOModelHelper soOModelHelper;
        private CADImage cadImage;
        private CADStyle defaultStyle;
        private CadImageDrawingHelper cadImageDrawingHelper;

        public SoOReportGeneratorService()
        {
            cadImage = new CADImage();
            cadImage.InitialNewImage();

            soOModelHelper = new SoOModelHelper();
        }

        public CADImage GenerateReport(SoOReportRoom room)
        {
            // The image made in the constructor is replaced here, so each call returns a new
            // image.
            cadImage = new CADImage();
            cadImage.InitialNewImage();

            cadImageDrawingHelper = new CadImageDrawingHelper(cadImage);
            defaultStyle = cadImageDrawingHelper.CreateDefaultStyle();

            CacheHelper.DeviceDrawingCache = new Dictionary<string, CADImage>();
            
            CADLayout newLayout = new CADLayout();
            // The name is the layout count before adding, so it is unique among existing layouts.
            newLayout.Name = cadImage.LayoutsCount.ToString();

            cadImage.Converter.AddLayout(newLayout);
            // This reverses every layout after index 0, moving the newly added last layout to
            // index 1. For example, [M, A, New] becomes [M, New, A], so SetCurrentLayout(1)
            // selects the new layout.
            cadImage.Converter.Layouts.Entities.Reverse(1, cadImage.Layouts.Count - 1);
            cadImage.SetCurrentLayout(1);

            BlankReportService.GenerateBlankReport(cadImage, defaultStyle, new DPoint(0, 0, 0), Constants.DefaultTemplateScale);

            BlankReportService.FillHeader(room, cadImage, defaultStyle);

            TextSectionService.GenerateTextSection(room, cadImage, defaultStyle);

            DeviceDiagramService deviceDiagramService = new DeviceDiagramService(cadImage, defaultStyle);
            var newRoom = soOModelHelper.CreateSoORoomInstance(room.RoomInstance);
            deviceDiagramService.GenerateDeviceDiagram(newRoom.Root, newRoom.WirelessDevices);

            cadImage.GetExtents();

            // The same reversal undoes the earlier one, restoring the original layout order before
            // switching back to layout 0.
            cadImage.Converter.Layouts.Entities.Reverse(1, cadImage.Layouts.Count - 1);
            cadImage.SetCurrentLayout(0);
            
            return cadImage;
        }
    }
}
