/*
 * Lets Logger.LogToCloud hand an event straight to a cloud appender.
 */
using log4net.Appender;
using log4net.Core;

namespace Logging
{
    public interface ICloudAppender
    {
        void Log(LoggingEvent loggingEvent);
    }
}
