/*
 * Writes result rows as comma-separated text, with a header line taken from the first result's
 * property names.
 */
using GARRIVAN.Diagnostics.Result;

namespace GARRIVAN.Diagnostics.Save
{
    public class CSVSave : ISave
    {
        public string Extension { get { return "csv"; } }

        public void Save(FileStream fStream, List<IResult> data)
        {
            // Disposing the writer also closes fStream, so the caller cannot use the stream
            // afterwards; an empty list writes nothing.
            using (StreamWriter sWriter = new StreamWriter(fStream))
            {
                ResultProperty[] results = new ResultProperty[0];
                bool bHeader = true;
                foreach (IResult result in data)
                {
                    results = result.GetProperties();

                    // Only the first row writes a header, so later rows of another result type
                    // keep the first type's column names; every field, the last one included, gets
                    // a trailing comma.
                    if (bHeader)
                    {
                        foreach (ResultProperty p in results)
                            sWriter.Write(p.Name + ",");
                        sWriter.Write("\n");
                    }
                    foreach (ResultProperty p in results)
                        sWriter.Write($"{p.Value},");
                    sWriter.Write("\n");
                    bHeader = false;
                }
            }
        }
    }
}
