/*
 * Writes result rows as tab-separated text: a header from the first result's property names, then
 * one line per result.
 */
using GARRIVAN.Diagnostics.Result;

namespace GARRIVAN.Diagnostics.Save
{
    public class TXTSave : ISave
    {
        public string Extension { get { return "txt"; } }

        public void Save(FileStream fStream, List<IResult> data)
        {
            // Disposing the writer also closes fStream, so the caller cannot use it afterwards; an
            // empty list leaves the stream unwritten.
            using (StreamWriter sWriter = new StreamWriter(fStream))
            {
                ResultProperty[] results = new ResultProperty[0];
                bool bHeader = true;
                foreach (IResult result in data)
                {
                    results = result.GetProperties();

                    // The header comes from the first result alone, and every field ends with a
                    // tab, including the last one on each line.
                    if (bHeader)
                    {
                        foreach (ResultProperty p in results)
                            sWriter.Write(p.Name + "\t");
                        sWriter.Write("\n");
                    }
                    foreach (ResultProperty p in results)
                        sWriter.Write($"{p.Value}\t");
                    sWriter.Write("\n");
                    bHeader = false;
                }
            }
        }
    }
}
