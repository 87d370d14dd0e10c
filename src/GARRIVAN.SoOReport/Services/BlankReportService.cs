/*
 * Draws the blank sheet and its header text onto a CADImage at fixed drawing coordinates, all in
 * blue on the "Default" layer. GenerateBlankReport loads the template DWG, merges it in at the
 * given position and scale, then adds the title and contact text. FillHeader writes the room's two
 * title lines, a fixed "None", the drawing number and, if set, the date.
 */
using CADImport;
using System.Drawing;
using GARRIVAN.SoOReport.Helpers.Draw;
using GARRIVAN.SoOReport.Models;

namespace GARRIVAN.SoOReport.Services
{
    static class BlankReportService
    {
        public static void GenerateBlankReport(CADImage cadImage, CADStyle style, DPoint position, DPoint scale)
        {
            CadImageDrawingHelper drawingHelper = new CadImageDrawingHelper(cadImage);
            var blankTemplate = new CADImport.DWG.DWGImage();
            blankTemplate.LoadFromFile(Constants.TemplateFileName);
            cadImage.AddScaledDXF(blankTemplate, Constants.TemplateFileName, position, scale);
            drawingHelper.AddTextLine(Constants.TemplateCompanyTitle, new DPoint(760, 61, 0), 7, 0, style, cadImage.Converter.LayerByName("Default"), FontStyle.Regular, Color.Blue);

            drawingHelper.AddMultilineText(Constants.TemplateBlankCompanyInfo, new DPoint(710, 55, 0), 2, 30, style, cadImage.Converter.LayerByName("Default"), Color.Blue);
            
        }

        public static void FillHeader(SoOReportRoom room, CADImage cadImage, CADStyle style)
        {
			CadImageDrawingHelper drawingHelper = new CadImageDrawingHelper(cadImage);
			drawingHelper.AddTextLine(room.TitleLine1, new DPoint(710, 34, 0), 6, 0, style, cadImage.Converter.LayerByName("Default"), FontStyle.Regular, Color.Blue);
			// TitleLine2 is placed using the box of whatever entity is last in the current layout:
			// at its left X and LineHeightForCadText (8) below its bottom. For that reason,
			// nothing may be added between these two AddTextLine calls.
			var basePosition = cadImage.CurrentLayout.Entities.Last().Box;
			drawingHelper.AddTextLine(room.TitleLine2, new DPoint(basePosition.TopLeft.X, basePosition.BottomRight.Y - Constants.LineHeightForCadText, 0), 6, 0, style, cadImage.Converter.LayerByName("Default"), FontStyle.Regular, Color.Blue);
			drawingHelper.AddTextLine("None", new DPoint(710, 7, 0), 6, 0, style, cadImage.Converter.LayerByName("Default"), FontStyle.Regular, Color.Blue);
			drawingHelper.AddTextLine(room.DrawingNumber, new DPoint(742, 7, 0), 6, 0, style, cadImage.Converter.LayerByName("Default"), FontStyle.Regular, Color.Blue);
            // The date is drawn only when set, and ToShortDateString formats it in the current
            // culture.
            if(room.Date.HasValue)
                drawingHelper.AddTextLine(room.Date.Value.ToShortDateString(), new DPoint(800, 7, 0), 6, 0, style, cadImage.Converter.LayerByName("Default"), FontStyle.Regular, Color.Blue);
		}
    }
}
