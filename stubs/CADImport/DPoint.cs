// Plain stand-in for the point and box types of the CAD library part GARRIVAN.SoOReport draws with (CADImport, a
// CAD system; not served here). DPoint is a value type, as part GARRIVAN.SoOReport uses it: changing a copy leaves
// the original as it was. Boxes have Y upwards, so top is the larger Y.
namespace CADImport
{
    public struct DPoint
    {
        public double X;
        public double Y;
        public double Z;

        public DPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static DPoint operator +(DPoint a, DPoint b) => new DPoint(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
    }

    public struct DRect
    {
        public double left;
        public double top;
        public double right;
        public double bottom;

        public DRect(double left, double top, double right, double bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }

        public DPoint TopLeft => new DPoint(left, top, 0);
        public DPoint BottomRight => new DPoint(right, bottom, 0);
        public DPoint Center => new DPoint((left + right) / 2, (top + bottom) / 2, 0);

        /// <summary>The box around all the given boxes; no boxes give the empty box at 0,0.</summary>
        internal static DRect Around(IEnumerable<DRect> boxes)
        {
            var list = boxes.ToList();
            if (list.Count == 0)
            {
                return new DRect();
            }
            return new DRect(list.Min(b => b.left), list.Max(b => b.top), list.Max(b => b.right), list.Min(b => b.bottom));
        }

        /// <summary>The box around the given points.</summary>
        internal static DRect Around(params DPoint[] points) =>
            new DRect(points.Min(p => p.X), points.Max(p => p.Y), points.Max(p => p.X), points.Min(p => p.Y));
    }
}
