// Plain stand-in for the drawing class of the CAD library part GARRIVAN.SoOReport draws with (CADImport, a CAD
// system; not served here). A drawing keeps its sections and layouts in memory (see
// CADConverter.cs); nothing is rendered. LoadFromFile reads the stand-in's own plain text form,
// which the placeholder drawings in src/GARRIVAN.SoOReport/CAD Drawings/SoO are written in: one
// entity a line, "LINE x1 y1 x2 y2"; "@n" before it puts the line at entity index n, and the
// indices skipped hold zero-length lines at 0,0 (art the placeholder does not draw); "#" starts a
// comment. File names may use either path separator, as on Windows.
using System.Drawing;
using System.Globalization;

namespace CADImport
{
    public enum CADDrawMode
    {
        Normal
    }

    public class CADImage
    {
        private CADLayout currentLayout;

        public CADImage()
        {
            InitialNewImage();
        }

        public CADConverter Converter { get; private set; }
        public Color BackgroundColor { get; set; } = Color.White;
        public Color DefaultColor { get; set; } = Color.Black;
        public CADDrawMode DrawMode { get; set; }
        public CADLayout CurrentLayout => currentLayout;
        public List<CADLayout> Layouts => Converter.Layouts.Entities.Cast<CADLayout>().ToList();
        public int LayoutsCount => Converter.Layouts.Entities.Count;

        /// <summary>The box around the current layout's entities, as of the last GetExtents.</summary>
        internal DRect Extents { get; private set; }

        /// <summary>Null for a file type the stand-in does not read.</summary>
        public static CADImage CreateImageByExtension(string fileName) =>
            string.Equals(Path.GetExtension(fileName), ".dwg", StringComparison.OrdinalIgnoreCase) ? new DWG.DWGImage() : null;

        /// <summary>Starts an empty drawing with one layout, "Model", which is current.</summary>
        public void InitialNewImage()
        {
            Converter = new CADConverter();
            currentLayout = new CADLayout { Name = "Model" };
            Converter.AddLayout(currentLayout);
            Extents = new DRect();
        }

        public void SetCurrentLayout(int index) => currentLayout = Layouts[index];

        public void GetExtents() => Extents = DRect.Around(currentLayout.Entities.Select(e => e.Box));

        public void LoadFromFile(string fileName)
        {
            fileName = fileName.Replace('\\', Path.DirectorySeparatorChar);
            InitialNewImage();
            var entities = currentLayout.Entities;
            int lineNumber = 0;
            foreach (var text in File.ReadAllLines(fileName))
            {
                lineNumber++;
                var fields = text.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 0)
                {
                    continue;
                }
                int index = entities.Count;
                if (fields[0].StartsWith("@"))
                {
                    index = int.Parse(fields[0].Substring(1), CultureInfo.InvariantCulture);
                    fields = fields.Skip(1).ToArray();
                }
                if (fields.Length != 5 || fields[0] != "LINE" || index < entities.Count)
                {
                    throw new FormatException($"{fileName}, line {lineNumber}: not a drawing line: {text}");
                }
                double[] v = fields.Skip(1).Select(f => double.Parse(f, CultureInfo.InvariantCulture)).ToArray();
                while (entities.Count < index)
                {
                    AddLoaded(new CADLine());
                }
                AddLoaded(new CADLine { Point = new DPoint(v[0], v[1], 0), Point1 = new DPoint(v[2], v[3], 0) });
            }
            GetExtents();
        }

        /// <summary>
        /// Places a loaded drawing into this one: a new block holding a reference to the drawing,
        /// and an insert of that block on the current layout at position, scaled.
        /// </summary>
        public void AddScaledDXF(CADImage image, string fileName, DPoint position, DPoint scale)
        {
            var xref = new CADXRef { CADImage = image };
            Converter.Loads(xref);
            var block = new CADBlock { Name = fileName };
            block.AddEntity(xref);
            Converter.Loads(block);
            Converter.GetSection(ConvSection.Blocks).AddEntity(block);
            AddLoaded(new CADInsert { Block = block, Point = position, Scale = scale });
        }

        private void AddLoaded(CADEntity entity)
        {
            Converter.Loads(entity);
            currentLayout.AddEntity(entity);
        }
    }
}

namespace CADImport.DWG
{
    /// <summary>A drawing read from a .dwg file (here: the stand-in's plain form).</summary>
    public class DWGImage : CADImage
    {
    }
}
