/*
 * Sends log4net events to Coralogix through a CoralogixLogger. It queues events while offline so
 * they can be sent later. InitializeCoralogixAppender reads the private key from the decrypted
 * connection strings and calls ActivateOptions, which must run before any append. ActivateOptions
 * also reloads events saved in pending.log under Logger.DebugLogPath. While Logger.IsConnected is
 * false, Append holds each event in the in-memory queue and also appends it to pending.log. The
 * next connected Append first sends the whole queue, then empties the file, then sends the new
 * event.
 */
using GARRIVAN.Security;
using log4net.Appender;
using log4net.Core;
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Logging
{
    public class CoralogixAppender : AppenderSkeleton, ICloudAppender
    {
        /// <summary>
        /// Property name looked up in the decrypted connection-string JSON object to find the
        /// Coralogix key.
        /// </summary>
        private const string CORALOGIX_CONNECTIONSTRING_KEY = "CoralogixPrivateKey";

        private CoralogixLogger _logger;
        /// <summary>
        /// FIFO of events not yet sent, holding severity and event together; it is filled from
        /// pending.log and by offline appends, and drained by FlushLogStore.
        /// </summary>
        private Queue<Tuple<Severity, LoggingEvent>> _logStore { get; set; }
        private string _pendingPath;
        /// <summary>
        /// Guards reads, appends and truncation of pending.log; it is created in ActivateOptions,
        /// so every file method depends on that call having run.
        /// </summary>
        private object _lock;
        public string PrivateKey { get; set; }
        public string SubSystemName { get; set; }

        /// <summary>
        /// Returns null when the key is missing or cannot be decrypted, and Logger.Configure then
        /// adds no cloud appender; with an Error threshold, only Error and Fatal events reach
        /// Append.
        /// </summary>
        public static CoralogixAppender InitializeCoralogixAppender()
        {
            var decryptedKey = GetDecryptedPrivateKey();
            
            CoralogixAppender cloudAppender = null;
            if (decryptedKey != null)
            {
                cloudAppender = new CoralogixAppender
                {
                    Name = "CoralogixAppender",
                    SubSystemName = "RELEASE",
                    Threshold = Level.Error,
                    PrivateKey = decryptedKey
                };
            }

            // The appender is built in code, so activation is done here before it is returned;
            // Append throws if the queue was never created.
            cloudAppender?.ActivateOptions();

            return cloudAppender;
        }

        public override void ActivateOptions()
        {
            _logger = new CoralogixLogger();
            // The subsystem sent to Coralogix combines the name with the version, e.g. "RELEASE"
            // and "1.4.0" give "RELEASE 1.4.0".
            _logger.Configure(PrivateKey, Logger.ApplicationName, SubSystemName + " " + Logger.ApplicationVersion);
            _logStore = new Queue<Tuple<Severity, LoggingEvent>>();
            _lock = new object();

            // The path is joined with a literal backslash, so DebugLogPath should not end with a
            // separator of its own.
            _pendingPath = Logger.DebugLogPath + @"\pending.log";
            lock (_lock)
            {
                if(!File.Exists(_pendingPath))
                {
                    // With no file there is nothing saved from an earlier offline period, and the
                    // queue starts empty.
                    return;
                }

                try
                {
                    using (var fs = new FileStream(_pendingPath, FileMode.Open, FileAccess.Read))
                    {
                        using (var reader = new BinaryReader(fs))
                        {
                            // Each record is an Int32 severity followed by a length-prefixed
                            // string, as written by WriteLoggingEventBinary; reading continues
                            // until the stream is used up.
                            while (fs.Length > fs.Position)
                            {
                                _logStore.Enqueue(ReadLoggingEventBinary(reader));
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // A read failure is logged and not rethrown, so activation still completes,
                    // and any records read before the failure stay queued.
                    Logger.Log(LogType.ERROR, "There was an error reading from pending.log", e);
                }
            }
        }

        /// <summary>
        /// Entry point for Logger.LogToCloud. It sends straight to Coralogix, skipping the
        /// threshold check in DoAppend, the IsConnected check and the queue.
        /// </summary>
        public void Log(LoggingEvent loggingEvent)
        {
            _logger.Log(ConvertLevelToSeverity(loggingEvent.Level), SerializeLogObject(loggingEvent), loggingEvent.Identity, loggingEvent.Domain, loggingEvent.LocationInformation.ToString());
        }

        

        /// <summary>
        /// Levels not matched below, such as Trace or Notice, keep the Verbose default; Fatal maps
        /// to Critical (6).
        /// </summary>
        private Severity ConvertLevelToSeverity(Level level)
        {
            var severity = Severity.Verbose;

            if (level == Level.Info)
            {
                severity = Severity.Info;
            }
            else if (level == Level.Debug)
            {
                severity = Severity.Debug;
            }
            else if (level == Level.Warn)
            {
                severity = Severity.Warning;
            }
            else if (level == Level.Error)
            {
                severity = Severity.Error;
            }
            else if (level == Level.Fatal)
            {
                severity = Severity.Critical;
            }
            else if (level == Level.All)
            {
                severity = Severity.Verbose;
            }

            return severity;
        }

        /// <summary>
        /// Reached through AppenderSkeleton.DoAppend after threshold filtering, so with the default
        /// setup only Error and Fatal arrive here.
        /// </summary>
        protected override void Append(LoggingEvent loggingEvent)
        {
            if (_logStore == null)
            {
                throw new Exception("You must call ActivateOptions() before appending.");
            }

            if (loggingEvent == null)
            {
                throw new ArgumentNullException("loggingEvent");
            }

            var severity = ConvertLevelToSeverity(loggingEvent.Level);

            // The backlog is sent before the current event so that Coralogix receives events in
            // the order they occurred.
            if (Logger.IsConnected)
            {
                FlushLogStore();
                _logger.Log(severity, SerializeLogObject(loggingEvent), loggingEvent.Identity, loggingEvent.Domain, loggingEvent.LocationInformation.ToString());
            }
            else
            {
                // The event outlives this call, so all volatile data (thread, message, location,
                // identity) is fixed now rather than read later from a changed context.
                loggingEvent.Fix = FixFlags.All;
                var log = new Tuple<Severity, LoggingEvent>(severity, loggingEvent);
                _logStore.Enqueue(log);
                // The queue serves this process and the file serves the next start; both copies
                // are dropped together by FlushLogStore.
                AppendToFile(log);
            }

        }

        /// <summary>
        /// Builds the JSON text sent as the log entry body, with the timestamp, logger name,
        /// rendered message and exception string.
        /// </summary>
        private string SerializeLogObject(LoggingEvent log)
        {
            return JsonConvert.SerializeObject(new
            {
                log.TimeStampUtc,
                log.LoggerName,
                log.RenderedMessage,
                ExceptionString = log.GetExceptionString()
            });
        }

        private void AppendToFile(Tuple<Severity, LoggingEvent> log)
        {
            lock (_lock)
            {
                using (Stream fs = new FileStream(_pendingPath, FileMode.Append, FileAccess.Write))
                using (BinaryWriter w = new BinaryWriter(fs))
                {
                    WriteLoggingEventBinary(w, log);
                }
            }
        }

        /// <summary>
        /// Must stay in step with ReadLoggingEventBinary. The Level inside LoggingEventData is
        /// written by name through Log4NetLevelConverter, and BinaryWriter.Write(string) adds the
        /// length prefix the reader relies on.
        /// </summary>
        public static void WriteLoggingEventBinary(BinaryWriter writer, Tuple<Severity, LoggingEvent> log)
        {
            var settings = new JsonSerializerSettings();
            settings.Converters.Add(new Log4NetLevelConverter());

            var output = JsonConvert.SerializeObject(log.Item2.GetLoggingEventData(), settings);
            
            writer.Write((int) log.Item1);
            writer.Write(output);
        }

        /// <summary>
        /// Reverse of WriteLoggingEventBinary. The level name is resolved back to a Level through
        /// the default repository's LevelMap.
        /// </summary>
        public static Tuple<Severity, LoggingEvent> ReadLoggingEventBinary(BinaryReader reader)
        {
            var settings = new JsonSerializerSettings();
            settings.Converters.Add(new Log4NetLevelConverter());

            var severity = reader.ReadInt32();
            var logData = JsonConvert.DeserializeObject<LoggingEventData>(reader.ReadString(), settings);
            
            return new Tuple<Severity, LoggingEvent>((Severity) severity, new LoggingEvent(logData));
        }

        /// <summary>
        /// Queued events are sent with only severity and text, so category, class, method and
        /// thread stay empty. CoralogixLogger.Log does not wait for a response, so the file is
        /// emptied without any confirmation that the sends arrived.
        /// </summary>
        private void FlushLogStore()
        {
            while (_logStore.Count != 0)
            {
                var log = _logStore.Dequeue();
                _logger.Log(log.Item1, SerializeLogObject(log.Item2));
            }

            lock (_lock)
            {
                // Writing empty text truncates pending.log but keeps the file, so the next
                // ActivateOptions finds it and reads zero records instead of resending events
                // already sent.
                File.WriteAllText(_pendingPath, string.Empty);
            }
        }

        /// <summary>
        /// On close, queued events are sent if online; otherwise they stay in pending.log, which already holds them.
        /// </summary>
        protected override void OnClose()
        {
            // A null queue means ActivateOptions never ran, so there is nothing to send or clear.
            if (_logStore != null && _logStore.Count != 0)
            {
                if (Logger.IsConnected)
                {
                    FlushLogStore();
                }
                else
                {
                    try
                    {
                        _logStore.Clear();
                    }
                    catch (Exception e)
                    {
                        Logger.Log(LogType.ERROR, "Pending logs were not saved to file.", e);
                    }
                }
            }

            base.OnClose();
        }

        /// <summary>
        /// Returns null when the decrypted text is not a JSON object, when the key is absent, or
        /// when any exception occurs; the exception is logged rather than thrown.
        /// </summary>
        private static string GetDecryptedPrivateKey()
        {
            try
            {
                var decryptedConnectionStrings = JsonConvert.DeserializeObject<JObject>(Encryption.DecryptConnectionStrings(Logger.EncryptedConnectionStrings));
                JToken connectionStringObj;
                if (decryptedConnectionStrings == null || !decryptedConnectionStrings.TryGetValue(CORALOGIX_CONNECTIONSTRING_KEY, out connectionStringObj))
                {
                    return null;
                }

                return connectionStringObj.Value<string>();
            }
            catch (Exception ex)
            {
                Logger.Log(LogType.ERROR, "Failed to get decrypted Coralogix private key.", ex);
                return null;
            }
        }
    }
}
