/*
 * Layout pattern converter that writes Logger.LogSeparator into the formatted log output.
 */
using log4net.Util;
using System.IO;

namespace Logging
{
    internal class LogSeparatorPatternConverter : PatternConverter
    {
        protected override void Convert(TextWriter writer, object state)
        {
            writer.Write(Logger.LogSeparator);
        }
    }
}
