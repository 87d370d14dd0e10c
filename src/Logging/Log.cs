/*
 * Static shortcuts over Logger.Log, one per level; Trace and Debug both log at DEBUG.
 */
using System;
using System.Runtime.CompilerServices;

namespace Logging
{
    public static class Log
    {
        /// <summary>
        /// These wrappers call Logger.Log themselves, so [CallerMemberName] supplies the wrapper's
        /// own name, e.g. "Error", as the log4net logger name.
        /// </summary>
        public static void Trace(string message, Exception exceptionToLog = null)
        {
            Logger.Log(LogType.DEBUG, message, exceptionToLog);
        }

        public static void Debug(string message, Exception exceptionToLog = null)
        {
            Logger.Log(LogType.DEBUG, message, exceptionToLog);
        }

        public static void Info(string message, Exception exceptionToLog = null)
        {
            Logger.Log(LogType.INFO, message, exceptionToLog);
        }

        public static void Warn(string message, Exception exceptionToLog = null)
        {
            Logger.Log(LogType.WARN, message, exceptionToLog);
        }

        public static void Error(string message, Exception exceptionToLog = null)
        {
            Logger.Log(LogType.ERROR, message, exceptionToLog);
        }

        public static void Fatal(string message, Exception exceptionToLog = null)
        {
            Logger.Log(LogType.FATAL, message, exceptionToLog);
        }
    }
}
