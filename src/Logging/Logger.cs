/*
 * Static facade over log4net, and Configure must run first. Configure validates the directories
 * and stores the settings in static properties, which CoralogixAppender, SlackIssueSender and the
 * pattern converters read later. It then loads the XML config into the entry assembly's
 * repository, creates the log directories, prunes old dated logs and, given encrypted connection
 * strings, adds a Coralogix appender to the root. Log cleans up a message and sends it to a logger
 * named after the caller. LogToCloud builds an event itself and hands it only to root appenders
 * that implement ICloudAppender. IsConnected is set from outside and decides whether
 * CoralogixAppender sends or queues.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Repository;
using log4net.Repository.Hierarchy;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using GARRIVAN.Security;
using Level = log4net.Core.Level;
using Newtonsoft.Json;
using System.Linq;
using System.Web;

namespace Logging
{
    public static class Logger
    {
        /// <summary>
        /// Encrypted JSON of connection strings, decrypted separately by CoralogixAppender and
        /// SlackIssueSender; when it is null or whitespace, both do nothing.
        /// </summary>
        internal static string EncryptedConnectionStrings { get; private set; }
        public static string ApplicationName { get; private set; }
        public static string ApplicationVersion { get; private set; }
        public static string ErrorLogPath { get; private set; }
        public static string DebugLogPath { get; private set; }
        public static string LogSeparator { get; private set; }
        /// <summary>
        /// Read by CoralogixAppender on every append to choose between sending and queuing; nothing
        /// in this class sets it.
        /// </summary>
        public static bool IsConnected { get; set; }

        /// <summary>
        ///     This creates a repository that the application logger adds appenders
        ///     to. This is called 1 time during the start of the application.
        /// </summary>
        /// <param name="applicationName">The name of the currently running application</param>
        /// <param name="applicationVersion">The version of the currently running application</param>
        /// <param name="pathToConfig">The full file path to the app.config file for the log4net logger.</param>
        /// <param name="pathToErrorDir">The full directory path to the Error log directory</param>
        /// <param name="pathToDebugDir">The full directory path to the Debug log directory</param>
        /// <param name="logSeparator">Line that separates logs in log file.</param>
        public static void Configure(string applicationName, string applicationVersion, string pathToConfig, string pathToErrorDir, string pathToDebugDir, string logSeparator, string encryptedConnectionStrings = null)
        {
            // Only the three paths are checked; the application name, version and separator are
            // stored as given, even if null.
            if (string.IsNullOrWhiteSpace(pathToConfig))
            {
                throw new ArgumentException("pathToConfig cannot be null, empty, or whitespace.");
            }

            if (string.IsNullOrWhiteSpace(pathToErrorDir))
            {
                throw new ArgumentException("pathToErrorDir cannot be null, empty, or whitespace.");
            }

            if (string.IsNullOrWhiteSpace(pathToDebugDir))
            {
                throw new ArgumentException("pathToDebugDir cannot be null, empty, or whitespace.");
            }

            // Must be stored before InitializeCoralogixAppender, which decrypts this property;
            // DebugLogPath must likewise be set before ActivateOptions builds the pending.log
            // path.
            EncryptedConnectionStrings = encryptedConnectionStrings;

            ApplicationName = applicationName;
            ApplicationVersion = applicationVersion;
            ErrorLogPath = pathToErrorDir;
            DebugLogPath = pathToDebugDir;
            LogSeparator = logSeparator;

            // The Coralogix appender is later added to this repository's root, so every logger
            // that inherits root appenders also feeds it.
            var loggerRepository = LogManager.GetRepository(Assembly.GetEntryAssembly());

            XmlConfigurator.Configure(loggerRepository, new FileInfo(pathToConfig));

            // The directories must exist before RemoveOldLogs enumerates them, because
            // Directory.EnumerateFiles throws on a missing directory.
            CreateLogsDirectoriesIfNoneExist();
            RemoveOldLogs(ErrorLogPath);
            RemoveOldLogs(DebugLogPath);

            // Without connection strings, no cloud appender is added, and SlackIssueSender.Send
            // returns false.
            if (string.IsNullOrWhiteSpace(EncryptedConnectionStrings))
			{
                return;
            }

            var cloudAppender = CoralogixAppender.InitializeCoralogixAppender();
            if (cloudAppender == null)
            {
                return;
            }

            (loggerRepository as Hierarchy).Root.AddAppender(cloudAppender);
        }

        /// <summary>
        /// Any failure is rethrown as a general Exception with the original as its inner exception,
        /// which makes Configure fail.
        /// </summary>
        private static void CreateLogsDirectoriesIfNoneExist()
        {
            var errorLogDirectory = ErrorLogPath;
            var debugLogDirectory = DebugLogPath;

            try
            {
                if (!Directory.Exists(errorLogDirectory))
                {
                    Directory.CreateDirectory(errorLogDirectory);
                }

                if (!Directory.Exists(debugLogDirectory))
                {
                    Directory.CreateDirectory(debugLogDirectory);
                }
            }
            catch (Exception e)
            {
                throw new Exception("There was an error creating the log file directories.", e);
            }
        }

        /// <summary>
        /// Keeps the ten newest files whose names, without extension, parse as yyyyMMdd dates.
        /// These fixed-width names sort by date when ordered by path, so with 12 dated files the
        /// two oldest are deleted. Files with other names, such as pending.log, are never touched,
        /// and subdirectories are not searched.
        /// </summary>
        private static void RemoveOldLogs(string logPath)
        {
            var logs = Directory.EnumerateFiles(logPath)
                                .Where(x => DateTime.TryParseExact(Path.GetFileNameWithoutExtension(x), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                                .OrderByDescending(x => x);

            foreach(var log in logs.Skip(10))
            {
                File.Delete(log);
            }
        }

        /// <summary>
        ///     Call this when the application is being closed. This will be called
        ///     by your entry point and will be used to release resources with the logger.
        /// </summary>
        public static void Shutdown()
        {
            // Closes all appenders, which runs CoralogixAppender.OnClose and so sends any queued
            // events if connected.
            LogManager.Shutdown();
        }

        /// <summary>
        ///     Sends the message to the log appenders of the calling assembly.
        /// </summary>
        /// <param name="type">The type of log to record.</param>
        /// <param name="message">The message to record to the log</param>
        /// <param name="exceptionToLog">An optional exception to log along with the error message.</param>
        /// <param name="callerName">By defining a parameter with the CallerMemberNameAttribute, the caller never has to specify the optional argument and the compiler will provide it.</param>
        public static void Log(LogType type, string message = "", Exception exceptionToLog = null, [CallerMemberName] string callerName = "default")
        {
            // The logger name comes from [CallerMemberName], and the repository is chosen from the
            // calling assembly.
            var logger = LogManager.GetLogger(Assembly.GetCallingAssembly(), callerName);

            // Message must not be null. Trailing newline characters are trimmed, then each
            // remaining \r or \n becomes '_' so a message stays on one line, e.g. "a\r\nb\n"
            // becomes "a__b".
            var cleanMessage = HttpUtility.HtmlEncode(message.TrimEnd(Environment.NewLine.ToCharArray()).Replace('\r', '_').Replace('\n', '_'));
            cleanMessage = HttpUtility.HtmlDecode(cleanMessage);

            if (exceptionToLog == null)
            {
                switch (type)
                {
                    case LogType.DEBUG:
                        logger.Debug(cleanMessage);
                        break;
                    case LogType.INFO:
                        logger.Info(cleanMessage);
                        break;
                    case LogType.WARN:
                        logger.Warn(cleanMessage);
                        break;
                    case LogType.ERROR:
                        logger.Error(cleanMessage);
                        break;
                    case LogType.FATAL:
                        logger.Fatal(cleanMessage);
                        break;
                    // LogType values outside the five cases are dropped; the Warning and Error
                    // aliases share values with WARN and ERROR, so they match those cases.
                    default:
                        break;
                }
            }
            else
            {
                switch (type)
                {
                    case LogType.DEBUG:
                        logger.Debug(cleanMessage, exceptionToLog);
                        break;
                    case LogType.INFO:
                        logger.Info(cleanMessage, exceptionToLog);
                        break;
                    case LogType.WARN:
                        logger.Warn(cleanMessage, exceptionToLog);
                        break;
                    case LogType.ERROR:
                        logger.Error(cleanMessage, exceptionToLog);
                        break;
                    case LogType.FATAL:
                        logger.Fatal(cleanMessage, exceptionToLog);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Skips log4net levels, thresholds and the offline queue, and the message is not cleaned.
        /// A type outside the cases leaves Level unset, which CoralogixAppender maps to Verbose.
        /// </summary>
        public static void LogToCloud(LogType type, string message, string loggerName)
        {
            var logInfo = new LoggingEventData
            {
                TimeStampUtc = DateTime.UtcNow,
                Message = message,
                LoggerName = loggerName
            };

            switch (type)
            {
                case LogType.DEBUG:
                    logInfo.Level = Level.Debug;
                    break;
                case LogType.INFO:
                    logInfo.Level = Level.Info;
                    break;
                case LogType.WARN:
                    logInfo.Level = Level.Warn;
                    break;
                case LogType.ERROR:
                    logInfo.Level = Level.Error;
                    break;
                case LogType.FATAL:
                    logInfo.Level = Level.Fatal;
                    break;
                default:
                    break;
            }

            // The repository is looked up through this library's assembly, not through the entry
            // assembly used by Configure.
            var loggerRepository = LogManager.GetRepository(Assembly.GetExecutingAssembly());
            var appenders = (loggerRepository as Hierarchy).Root.Appenders;

            foreach (var appender in appenders)
            {
                if (appender is ICloudAppender)
                {
                    (appender as ICloudAppender).Log(new LoggingEvent(logInfo));
                }
            }
        }

        /// <summary>
        /// Reads in 4096-byte blocks and decodes each block with Encoding.Default before appending
        /// it; the loop ends when ReadAsync returns 0 at end of file.
        /// </summary>
        public static async Task<string> ReadAllTextAsync(string filePath)
        {
            using (var sourceStream = new FileStream(
                filePath,
                FileMode.Open, FileAccess.Read, FileShare.Read,
                bufferSize: 4096, useAsync: true))
            {
                var sb = new StringBuilder();

                var buffer = new byte[0x1000];
                int numRead;
                while ((numRead = await sourceStream.ReadAsync(buffer, 0, buffer.Length)) != 0)
                {
                    var text = Encoding.Default.GetString(buffer, 0, numRead);
                    sb.Append(text);
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// A null level, or no repositories, makes this a no-op. Otherwise each repository's
        /// threshold and each existing logger's Level are set to the same value.
        /// </summary>
        public static void SetLoggingLevelForAppenders(Level level)
        {
            if (level == null)
            {
                return;
            }

            var repositories = LogManager.GetAllRepositories();
            if (repositories == null)
            {
                return;
            }

            foreach (var repo in repositories)
            {
                if (repo == null)
                {
                    continue;
                }


                // The repository threshold drops events below the level before any logger or
                // appender sees them, including loggers created after this call.
                repo.Threshold = level;

                foreach (var logger in ((Hierarchy)repo).GetCurrentLoggers().Where(x => x is log4net.Repository.Hierarchy.Logger))
                {
                    var log4NetLogger = (log4net.Repository.Hierarchy.Logger)logger;
                    if (log4NetLogger == null)
                    {
                        continue;
                    }

                    log4NetLogger.Level = level;
                }
            }

        }
    }
}
