/*
 * Axis-aligned direction of a segment, with Unknown for no movement.
 */
namespace GARRIVAN.SoOReport.Models.Enum
{
    internal enum Direction
    {
        Unknown,
        Left,
        Right,
        Up,
        Down
    }
}
