/*
 * Draws an orthogonal polyline into a CAD block as straight segments joined by quarter-circle arcs
 * at the corners. DrawFilletLinesInBlock walks the points pair by pair and classifies each segment
 * with GetLineDirection. It shortens segment ends by the fillet radius and builds each arc's
 * center from two halves: the end coordinate of one segment and the start coordinate of the next.
 * AddArcToBlock turns the pair of directions into start and end angles. Both it and AddLineToBlock
 * add the entity to the block and load it with the block's converter, resolving the layer by name
 * through the image.
 */
using CADImport;
using GARRIVAN.SoOReport.Models.Enum;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace GARRIVAN.SoOReport.Helpers.Draw
{
    internal class LinesHelper
    {
        private readonly CADImage cadImage;
        private readonly CADBlock block;
        /// <summary>
        /// Only its name is used: every entity gets the layer that the image's converter finds
        /// under the name "default".
        /// </summary>
        private readonly CADLayer defaultLayer;
        /// <summary>
        /// Line weight given to every line and arc drawn by DrawFilletLinesInBlock; set to 0.1 in
        /// the constructor and not changed here.
        /// </summary>
        private double cableWeight;

        public LinesHelper(CADImage _cadImage, CADBlock _block)
        {
            defaultLayer = new CADLayer() { Name = "default" };
            cableWeight = 0.1;
            cadImage = _cadImage;
            block = _block;
        }

        public void DrawFilletLinesInBlock(
            List<DPoint> points,
            double defaultRadius = Constants.ArcRadius,
            Color? color = null)
        {
            Color lineColor = color ?? Constants.Common.DefaultLineColor;
            // MaxValue coordinates mark "not yet known". lastArcCenter holds the center of the arc
            // at the start of the current segment, and lastArcFirstPoint collects the coordinate
            // for the arc at its end, which becomes the next arc's center.
            DPoint lastArcCenter = new DPoint(double.MaxValue, double.MaxValue, 0);
            DPoint lastArcFirstPoint = new DPoint(double.MaxValue, double.MaxValue, 0);
            Direction lastDirection = Direction.Unknown;


            // Fewer than two points draw nothing; a null list throws from Count().
            for (int i = 0; i < points.Count() - 1; i++)
            {
                DPoint p1 = points[i];
                DPoint p2 = points[i + 1];

                Direction currentDirection = GetLineDirection(p1, p2);
                double radius = defaultRadius;

                // A horizontal segment shorter than twice the default radius gets half its length
                // as radius, so the arcs at its two ends meet. Example: default radius 5 and a
                // horizontal run from x=0 to x=6 give radius 3; trimming 3 from each end leaves a
                // zero-length line between two arcs forming a U-turn.
                if (Math.Abs(p1.X - p2.X) < defaultRadius * 2 && p1.Y == p2.Y)
                {
                    radius = Math.Abs(p1.X - p2.X) / 2;
                }
                else if (i > 0 && Math.Abs(p1.X - points[i - 1].X) < defaultRadius * 2 && p1.Y == points[i - 1].Y)
                {
                    // Otherwise, after a short horizontal run, the corner uses the same
                    // half-length radius that run was trimmed with at its end.
                    radius = Math.Abs(p1.X - points[i - 1].X) / 2;
                }
                double lastRadius = radius;
                // lastRadius is the trim for this segment's end; it shrinks when the next segment
                // is a short horizontal run, matching the radius that segment will use for the arc
                // at its start.
                if (i + 2 < points.Count() && Math.Abs(p2.X - points[i + 2].X) < defaultRadius * 2 && p2.Y == points[i + 2].Y)
                {
                    lastRadius = Math.Abs(p2.X - points[i + 2].X) / 2;
                }
                // Every segment but the first starts after the previous corner's arc: its start
                // moves one radius along its own direction, and that moved coordinate completes
                // the pending arc center.
                if (i != 0)
                {
                    switch (currentDirection)
                    {
                        case Direction.Up:
                            p1.Y += radius;
                            lastArcCenter.Y = p1.Y;
                            break;
                        case Direction.Down:
                            p1.Y -= radius;
                            lastArcCenter.Y = p1.Y;
                            break;
                        case Direction.Left:
                            p1.X -= radius;
                            lastArcCenter.X = p1.X;
                            break;
                        case Direction.Right:
                            p1.X += radius;
                            lastArcCenter.X = p1.X;
                            break;
                    }
                }

                // Every segment but the last stops one lastRadius before its end point; the
                // trimmed coordinate along the segment's direction is kept as one half of the next
                // arc's center.
                if (i + 1 != points.Count() - 1)
                {
                    switch (currentDirection)
                    {
                        case Direction.Up:
                            p2.Y -= lastRadius;
                            lastArcFirstPoint.Y = p2.Y;
                            break;
                        case Direction.Down:
                            p2.Y += lastRadius;
                            lastArcFirstPoint.Y = p2.Y;
                            break;
                        case Direction.Left:
                            p2.X += lastRadius;
                            lastArcFirstPoint.X = p2.X;
                            break;
                        case Direction.Right:
                            p2.X -= lastRadius;
                            lastArcFirstPoint.X = p2.X;
                            break;
                    }
                }
                // An arc is drawn only when both center coordinates were set, that is when the
                // previous segment and this one run along different axes. Example: points (0,0),
                // (10,0), (10,10) with radius 1: the first line ends at x=9 and the second starts
                // at y=1, giving center (9,1) and a Right-to-Up arc from (9,0) to (10,1).
                if (lastArcCenter.X != double.MaxValue && lastArcCenter.Y != double.MaxValue)
                {
                    AddArcToBlock(
                        lastArcCenter,
                        radius,
                        lastDirection,
                        currentDirection,
                        defaultLayer,
                        cableWeight,
                        lineColor);
                }

                // The end coordinate collected for this segment becomes the center for the next
                // corner, and a fresh marker starts the next collection.
                lastDirection = currentDirection;
                lastArcCenter = lastArcFirstPoint;
                lastArcFirstPoint = new DPoint(double.MaxValue, double.MaxValue, 0);
                AddLineToBlock(p1, p2, defaultLayer, cableWeight, lineColor);
            }
        }

        public void AddArcToBlock(
            DPoint center,
            double radius,
            Direction previousDirection,
            Direction currentDirection,
            CADLayer layer,
            double weight,
            Color color)
        {
            double startAngle = 0;
            double endAngle = 0;

            // Each turn maps to the quarter circle between the two trimmed segment ends, in
            // degrees. For Up then Left the center lies left of and below the corner, so the arc
            // runs 0 to 90 from the end of the vertical run to the start of the horizontal one.
            if (previousDirection == Direction.Up && currentDirection == Direction.Left)
            {
                startAngle = 0;
                endAngle = 90;
            }
            else if (previousDirection == Direction.Up && currentDirection == Direction.Right)
            {
                startAngle = 90;
                endAngle = 180;
            }
            else if (previousDirection == Direction.Down && currentDirection == Direction.Left)
            {
                startAngle = 270;
                endAngle = 360;
            }
            else if (previousDirection == Direction.Down && currentDirection == Direction.Right)
            {
                startAngle = 180;
                endAngle = 270;
            }
            else if (previousDirection == Direction.Left && currentDirection == Direction.Up)
            {
                startAngle = 180;
                endAngle = 270;
            }
            else if (previousDirection == Direction.Left && currentDirection == Direction.Down)
            {
                startAngle = 90;
                endAngle = 180;
            }
            else if (previousDirection == Direction.Right && currentDirection == Direction.Up)
            {
                startAngle = 270;
                endAngle = 360;
            }
            else if (previousDirection == Direction.Right && currentDirection == Direction.Down)
            {
                startAngle = 0;
                endAngle = 90;
            }

            // Any other pair of directions, including Unknown or a reversal, leaves both angles at
            // 0.
            CADArc arc = new CADArc();
            arc.StartAngle = startAngle;
            arc.EndAngle = endAngle;
            arc.Radius = radius;
            arc.Point = center;
            arc.Color = color;
            arc.LineWeight = weight;
            // The layer is resolved from the image's converter, while the arc itself is added to
            // and loaded by the block.
            arc.Layer = cadImage.Converter.LayerByName(layer.Name);
            block.AddEntity(arc);
            block.Converter.Loads(arc);
        }

        public void AddLineToBlock(DPoint p1, DPoint p2, CADLayer layer, double weight, Color color)
        {
            CADLine line = new CADLine();
            line.Point = p1;
            line.Point1 = p2;
            line.Layer = cadImage.Converter.LayerByName(layer.Name);
            line.LineWeight = weight;
            line.Color = color;
            block.AddEntity(line);
            block.Converter.Loads(line);
        }

        /// <summary>
        /// The horizontal difference is checked first, so a diagonal segment counts as Left or
        /// Right. Equal points give Unknown, which neither trims the segment nor sets an arc center
        /// coordinate.
        /// </summary>
        private Direction GetLineDirection(DPoint p1, DPoint p2)
        {
            if (p1.X > p2.X) return Direction.Left;
            else if (p1.X < p2.X) return Direction.Right;
            else if (p1.Y > p2.Y) return Direction.Down;
            else if (p1.Y < p2.Y) return Direction.Up;
            return Direction.Unknown;
        }
    }
}
