/*
 * Contract for writing diagnostic results into an open file stream.
 */
using GARRIVAN.Diagnostics.Result;

namespace GARRIVAN.Diagnostics.Save
{
    public interface ISave
    {
        string Extension { get; }
        void Save(FileStream fStream, List<IResult> data);
    }
}
