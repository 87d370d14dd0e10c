// Stand-in for Veracode.Attributes (not served here): the marker attribute a static-analysis
// scanner reads to know that a method cleans a file path. It does nothing at run time.
namespace Veracode.Attributes
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class FilePathCleanserAttribute : Attribute
    {
    }
}
