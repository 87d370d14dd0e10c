namespace Logging
{
    /// <summary>
    /// Public log-type to define what type of information we are logging
    /// </summary>
    public enum LogType
    {
        DEBUG,
        INFO,
        WARN,
        ERROR,
        FATAL,
        Warning = WARN,
        Error = ERROR
    }

    /// <summary>
    /// Log Verbosity
    /// </summary>
    public enum Severity
    {
        /// <summary>
        /// Numbers are sent as is to Coralogix and also stored in pending.log, so changing them
        /// alters both the service severity and old records.
        /// </summary>
        Debug = 1,
        Verbose = 2,
        Info = 3,
        Warning = 4,
        Error = 5,
        Critical = 6
    }
}
