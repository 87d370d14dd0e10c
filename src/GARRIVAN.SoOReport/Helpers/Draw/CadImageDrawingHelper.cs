/*
 * Builds text entities and text styles for a CAD drawing and attaches them either to a layout of
 * the wrapped image or to the wrapped block. Each text method fills in a new entity and resolves
 * its layer through the image's converter by the given layer's name. Image-level entities then go
 * through PlaceEntity, while block-level ones are added to the block and loaded by the block's
 * converter. The block methods need a block from the constructor, whose block argument defaults to
 * null.
 */
using CADImport;
using System.Drawing;

namespace GARRIVAN.SoOReport.Helpers.Draw
{
    internal class CadImageDrawingHelper
    {
        public CadImageDrawingHelper(CADImage _cadImage, CADBlock _cadBlock = null)
        {
            cadImage = _cadImage;
            cadBlock = _cadBlock;
        }

        private CADImage cadImage { get; set; }
        private CADBlock cadBlock { get; set; }

        public CADStyle CreateDefaultStyle()
        {
            // Registered in the image's Styles section before being returned; callers pass it as
            // the style argument of the text methods.
            CADStyle stl = new CADStyle();
            stl.Name = "Default style";
            stl.PrimaryFont = "Arial.ttf";
            AddEntityToSection(ConvSection.Styles, stl);
            return stl;
        }

        public void AddTextLine(string text, DPoint point, double height, float rotation, CADStyle style, CADLayer layer, FontStyle textStyle, Color color)
        {
            CADText txt = new CADText();
            txt.Text = text;
            txt.Point = point;
            txt.Rotation = rotation;
            txt.Height = height;
            txt.Color = color;
            // The text gets the layer the image's converter finds under the given layer's name,
            // not the passed object itself; every method here resolves layers this way.
            txt.Layer = cadImage.Converter.LayerByName(layer.Name);
            txt.Style = style;
            txt.TextStyle = textStyle;
            txt.LineWeight = 0.1;
            // The bool from PlaceEntity is not checked; with no layout name the text goes to the
            // layout at index 1.
            PlaceEntity(txt);
        }

        public void AddTextLineToBlock(string text, DPoint point, double height, float rotation, CADStyle style, CADLayer layer, FontStyle textStyle, Color color)
        {
            CADText txt = new CADText();
            txt.Text = text;
            txt.Point = point;
            txt.Rotation = rotation;
            txt.Height = height;
            txt.Color = color;
            txt.Layer = cadImage.Converter.LayerByName(layer.Name);
            txt.Style = style;
            txt.TextStyle = textStyle;
            txt.LineWeight = 0.1;
            // Added to the block and loaded by the block's converter rather than the image's, so
            // cadBlock must be non-null here.
            cadBlock.AddEntity(txt);
            cadBlock.Converter.Loads(txt);
        }

        public void AddMultilineText(string text, DPoint point, double height, float rectWidth, CADStyle style, CADLayer layer, Color color)
        {
            CADMText mtxt = new CADMText();
            mtxt.Text = text;
            mtxt.Point = point;
            mtxt.Height = height;
            mtxt.Color = color;
            mtxt.Layer = cadImage.Converter.LayerByName(layer.Name);
            mtxt.Style = style;
            mtxt.RectWidth = rectWidth;
            PlaceEntity(mtxt);
        }

        public void AddMultilineTextToBlock(string text, DPoint point, double height, float rectWidth, CADStyle style, CADLayer layer, Color color)
        {
            CADMText mtxt = new CADMText();
            mtxt.Text = text;
            mtxt.Point = point;
            mtxt.Height = height;
            mtxt.Color = color;
            mtxt.Layer = cadImage.Converter.LayerByName(layer.Name);
            mtxt.Style = style;
            mtxt.RectWidth = rectWidth;
            cadBlock.AddEntity(mtxt);
            cadBlock.Converter.Loads(mtxt);
        }

        public void AddEntityToSection(ConvSection section, CADEntity entity)
        {
            // The entity is loaded by the converter before being put in the section, the same
            // order PlaceEntity uses.
            cadImage.Converter.Loads(entity);
            cadImage.Converter.GetSection(section).AddEntity(entity);
        }

        public bool PlaceEntity(CADEntity entity, string layoutName = "")
        {
            CADLayout layout;

            // An empty name selects the layout at index 1 of the image's Layouts; any other name
            // is looked up through the converter.
            if (layoutName == "")
            {
                layout = cadImage.Layouts[1];
            }
            else
            {
                layout = cadImage.Converter.LayoutByName(layoutName);
            }
            // Returns false when the named layout is not found, before the entity is loaded, so
            // nothing is changed.
            if (layout == null)
            {
                return false;
            }
            cadImage.Converter.Loads(entity);
            layout.AddEntity(entity);
            return true;
        }
    }
}
