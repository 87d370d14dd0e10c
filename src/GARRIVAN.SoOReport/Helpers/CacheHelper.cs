/*
 * Holds one process-wide, settable dictionary mapping string keys to CAD images.
 */
using CADImport;

namespace GARRIVAN.SoOReport.Helpers
{
    public static class CacheHelper
    {
        public static Dictionary<string, CADImage> DeviceDrawingCache { get; set; }
    }
}
