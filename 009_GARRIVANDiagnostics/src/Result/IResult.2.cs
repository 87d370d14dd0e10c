using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Diagnostics.Result
{
    /// <summary>
    /// Each result exposes its columns as properties keyed by the device serial number.
    /// </summary>
    public interface IResult
    {
        ResultProperty[] GetProperties();
        string SerialNumber { get; }
    }
}
