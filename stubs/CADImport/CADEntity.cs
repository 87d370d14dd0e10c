// Plain stand-in for the entities of the CAD library part GARRIVAN.SoOReport draws with (CADImport, a CAD system;
// not served here). Entities are kept in memory with their boxes; nothing is rendered. A converter
// "loads" an entity by working out its box from its own data (a text from its height and length,
// an insert from its block's entities, scaled and moved to its point, an external reference from
// its drawing's extents); ChangeEntity moves an entity and loads it again.
using System.Drawing;

namespace CADImport
{
    public class CADEntity
    {
        public DRect Box { get; private set; }
        /// <summary>The insertion point (the first point of a line, the centre of an arc).</summary>
        public DPoint Point { get; set; }
        public Color Color { get; set; }
        public double LineWeight { get; set; }
        public CADLayer Layer { get; set; }
        /// <summary>The converter that first loaded the entity, unless one was set before.</summary>
        public CADConverter Converter { get; set; }

        /// <summary>Moves the entity by the given offsets and loads it again with the converter.</summary>
        public void ChangeEntity(double dx, double dy, double dz, CADConverter converter)
        {
            Move(new DPoint(dx, dy, dz));
            Load(converter);
        }

        internal void Load(CADConverter converter)
        {
            Converter ??= converter;
            Box = GetBox();
        }

        /// <summary>Entities without an extent of their own (styles, layers) have the empty box.</summary>
        protected virtual DRect GetBox() => new DRect();

        protected virtual void Move(DPoint offset) => Point += offset;
    }

    /// <summary>An entity that holds others: a block, a layout, or one of a converter's sections.</summary>
    public class CADEntityCollection : CADEntity
    {
        public List<CADEntity> Entities { get; } = new List<CADEntity>();

        public void AddEntity(CADEntity entity) => Entities.Add(entity);

        protected override DRect GetBox() => DRect.Around(Entities.Select(e => e.Box));
    }

    public class CADBlock : CADEntityCollection
    {
        public string Name { get; set; }
        public int Flags { get; set; }
    }

    public class CADLayout : CADEntityCollection
    {
        public string Name { get; set; }
        public string EntName => Name;
    }

    public class CADLayer : CADEntity
    {
        public string Name { get; set; }
    }

    public class CADStyle : CADEntity
    {
        public string Name { get; set; }
        public string PrimaryFont { get; set; }
    }

    public class CADLine : CADEntity
    {
        public DPoint Point1 { get; set; }

        protected override DRect GetBox() => DRect.Around(Point, Point1);

        protected override void Move(DPoint offset)
        {
            base.Move(offset);
            Point1 += offset;
        }
    }

    /// <summary>An arc drawn counter-clockwise from StartAngle to EndAngle, in degrees.</summary>
    public class CADArc : CADEntity
    {
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }

        protected override DRect GetBox()
        {
            double sweep = ((EndAngle - StartAngle) % 360 + 360) % 360;
            if (sweep == 0)
            {
                sweep = 360;
            }
            var angles = new List<double> { StartAngle, StartAngle + sweep };
            // The quadrant points the arc passes add to its box.
            for (double a = Math.Ceiling(StartAngle / 90) * 90; a < StartAngle + sweep; a += 90)
            {
                angles.Add(a);
            }
            return DRect.Around(angles.Select(a => new DPoint(
                Point.X + Radius * Math.Cos(a * Math.PI / 180),
                Point.Y + Radius * Math.Sin(a * Math.PI / 180),
                0)).ToArray());
        }
    }

    /// <summary>One line of text; Point is the left end of its base line.</summary>
    public class CADText : CADEntity
    {
        /// <summary>Width of one character as a share of the text height.</summary>
        internal const double CharWidth = 0.6;

        public string Text { get; set; }
        public double Height { get; set; }
        public float Rotation { get; set; }
        public CADStyle Style { get; set; }
        public FontStyle TextStyle { get; set; }

        protected override DRect GetBox()
        {
            double width = (Text ?? "").Length * Height * CharWidth;
            double angle = Rotation * Math.PI / 180;
            DPoint Corner(double x, double y) => new DPoint(
                Point.X + x * Math.Cos(angle) - y * Math.Sin(angle),
                Point.Y + x * Math.Sin(angle) + y * Math.Cos(angle),
                0);
            return DRect.Around(Corner(0, 0), Corner(width, 0), Corner(width, Height), Corner(0, Height));
        }
    }

    /// <summary>
    /// Text of several lines; Point is its top left corner. Words wrap at RectWidth (no wrapping
    /// when it is 0) and lines also break at line feeds.
    /// </summary>
    public class CADMText : CADEntity
    {
        /// <summary>Line pitch as a share of the text height.</summary>
        internal const double LineSpacing = 5d / 3;

        public string Text { get; set; }
        public double Height { get; set; }
        public CADStyle Style { get; set; }
        public double RectWidth { get; set; }

        protected override DRect GetBox()
        {
            double charWidth = Height * CADText.CharWidth;
            int maxChars = RectWidth > 0 ? Math.Max(1, (int)(RectWidth / charWidth)) : int.MaxValue;
            var lines = new List<string>();
            foreach (var paragraph in (Text ?? "").Replace("\\P", "\n").Split('\n'))
            {
                string line = "";
                foreach (var word in paragraph.Split(' '))
                {
                    if (line.Length > 0 && line.Length + 1 + word.Length > maxChars)
                    {
                        lines.Add(line);
                        line = word;
                    }
                    else
                    {
                        line = line.Length > 0 ? line + " " + word : word;
                    }
                }
                lines.Add(line);
            }
            double width = lines.Max(l => l.Length) * charWidth;
            return new DRect(Point.X, Point.Y, Point.X + width, Point.Y - lines.Count * Height * LineSpacing);
        }
    }

    /// <summary>A block placed at Point, scaled by Scale (X and Y) from the block's origin.</summary>
    public class CADInsert : CADEntity
    {
        public CADBlock Block { get; set; }
        public DPoint Scale { get; set; } = new DPoint(1, 1, 1);

        protected override DRect GetBox()
        {
            if (Block == null || Block.Entities.Count == 0)
            {
                return DRect.Around(Point);
            }
            var box = DRect.Around(Block.Entities.Select(e => e.Box));
            return DRect.Around(
                new DPoint(Point.X + box.left * Scale.X, Point.Y + box.bottom * Scale.Y, 0),
                new DPoint(Point.X + box.right * Scale.X, Point.Y + box.top * Scale.Y, 0));
        }
    }

    /// <summary>A drawing referenced from a block; its box is the drawing's extents.</summary>
    public class CADXRef : CADEntity
    {
        public CADImage CADImage { get; set; }

        protected override DRect GetBox() => CADImage?.Extents ?? new DRect();
    }
}
