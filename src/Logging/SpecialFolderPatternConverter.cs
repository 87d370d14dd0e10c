/*
 * Layout pattern converter that writes the current user's local application data folder path, for
 * use in log4net file path patterns.
 */
using log4net.Util;
using System;
using System.IO;

namespace Logging
{
    public class SpecialFolderPatternConverter : PatternConverter
    {
        protected override void Convert(TextWriter writer, object state)
        {
            writer.Write(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
        }
    }
}
