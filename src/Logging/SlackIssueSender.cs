/*
 * Posts an issue report to a Slack webhook taken from the decrypted connection strings. Send
 * splits the log text on Logger.LogSeparator, and CombineLogsForSlack regroups the pieces into
 * chunks of about 2990 characters. While doing so, CombineLogsForSlack forwards each piece to the
 * cloud appenders at the level found in its header. The message is cut into 40000-character parts,
 * and each part is posted with the final log chunk; the result is the success of the last post.
 * Without encrypted connection strings nothing is sent and Send returns false.
 */
using GARRIVAN.Security;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using static System.Environment;

namespace Logging
{
    public class SlackIssueSender : IIssueSender
    {
        private const string SLACK_CONNECTIONSTRING_KEY = "SlackWebHook";
        /// <summary>
        /// Largest slice of the message text put in a single Slack post.
        /// </summary>
        private const int SLACK_CHARACTER_LIMIT = 40000;

        public async Task<bool> Send(string title, string message, string userName, string siteName, string logFile)
        {
            if (string.IsNullOrWhiteSpace(Logger.EncryptedConnectionStrings))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(userName))
            {
                userName = "Not Logged In";
            }

            if (string.IsNullOrWhiteSpace(siteName))
            {
                siteName = "No Site Loaded";
            }

            // logFile must not be null; adjacent separators produce empty pieces, which are
            // dropped.
            var logSplits = logFile.Split(new[] { Logger.LogSeparator }, StringSplitOptions.RemoveEmptyEntries);

            var logList = CombineLogsForSlack(logSplits, 2990, Logger.LogSeparator);

            var response = new HttpResponseMessage();
            // Example: a 90000-character message gives 90000 / 40000 + 1 = 3 parts of 40000, 40000
            // and 10000 characters; an empty message still gives one post.
            var numMessages = message.Length / SLACK_CHARACTER_LIMIT + 1;
            var startIndex = 0;
            for (var i = 0; i < numMessages; i++)
            {
                // When the rest of the message fits within the current part, the whole remainder
                // is taken; otherwise exactly 40000 characters are taken.
                var newMessage = message.Length < SLACK_CHARACTER_LIMIT * (i + 1) ? message.Substring(startIndex) : message.Substring(startIndex, SLACK_CHARACTER_LIMIT);
                startIndex += SLACK_CHARACTER_LIMIT;

                // Each part is labelled like "2/3" and carries the last combined log chunk. Each
                // response replaces the previous one, so a failure on an earlier part does not
                // stop the loop or change the result.
                response = await SendToSlack(title, newMessage, $"{i + 1}/{numMessages}", userName, siteName, logList.Last());
            }

            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// The webhook is decrypted again for each post; if it is missing, a BadRequest response is
        /// returned without any network call, so Send returns false.
        /// </summary>
        private async Task<HttpResponseMessage> SendToSlack(string title, string message, string messageNumberString, string userName, string siteName, string log)
        {
            var webHook = GetDecryptedWebHook();
            if (string.IsNullOrWhiteSpace(webHook))
            {
                return new HttpResponseMessage(System.Net.HttpStatusCode.BadRequest);
            }

            var content = new StringContent(CreateJsonString(title, message, messageNumberString, userName, siteName, log).ToString(), Encoding.UTF8, "application/json");

            var client = new HttpClient();
            return await client.PostAsync(webHook, content);
        }

        /// <summary>
        /// Pieces accumulate while the running length of their text, not counting separators and
        /// newlines, stays below chunkSize, and each piece is followed by a separator line. With
        /// 2990, pieces of 2000 and then 1500 characters start a new chunk, since 3500 is not below
        /// 2990. A piece longer than chunkSize is cut into slices of chunkSize, each added as its
        /// own entry.
        /// </summary>
        private List<string> CombineLogsForSlack(string[] logSplits, int chunkSize, string separator = "")
        {
            if (chunkSize <= 0)
            {
                return new List<string>();
            }

            var messages = new List<string>();
            var message = new StringBuilder();
            message.Append(separator);
            message.Append(NewLine);

            var currLength = 0;
            foreach (var log in logSplits)
            {
                // Every piece is forwarded to the cloud appenders, whichever chunk it lands in.
                LogToCloud(log);

                if (log.Length > chunkSize)
                {
                    // Example: a 7000-character piece with chunkSize 2990 gives slices starting at
                    // 0, 2990 and 5980, with lengths 2990, 2990 and 1020.
                    for (var i = 0; i < log.Length - 1; i += chunkSize)
                    {
                        try
                        {
                            message.Append(log.Substring(i, chunkSize <= (log.Length - i) ? chunkSize : log.Length - i));
                        }
                        catch (Exception)
                        {
                            Logger.Log(LogType.WARN, "ArgumentOutOfRange exception");
                        }

                        messages.Add(message.ToString());
                        message.Clear();
                    }
                }
                else if (currLength + log.Length < chunkSize)
                {
                    currLength += log.Length;
                    message.Append(log);
                    message.Append(NewLine);
                    message.Append(separator);
                    message.Append(NewLine);
                }
                else
                {
                    messages.Add(message.ToString());
                    message.Clear();
                    message.Append(separator);
                    message.Append(NewLine);
                    currLength = log.Length;
                    message.Append(log);
                    message.Append(NewLine);
                    message.Append(separator);
                    message.Append(NewLine);
                }
            }

            // Adds the trailing chunk unless it is empty, which happens when the last piece was
            // sliced.
            if (message.Length > 0)
            {
                messages.Add(message.ToString());
            }

            return messages;
        }

        /// <summary>
        /// Only the first 28 characters are searched for level words. Each word found sends the
        /// whole trimmed piece once, so a header with both INFO and ERROR sends it twice, and a
        /// header with none sends nothing.
        /// </summary>
        private static void LogToCloud(string log)
        {
            var header = log.Length < 28 ? log : log.Substring(0, 28);

            if (header.Contains("DEBUG"))
            {
                Logger.LogToCloud(LogType.DEBUG, log.Trim(), nameof(SlackIssueSender));
            }

            if (header.Contains("INFO"))
            {
                Logger.LogToCloud(LogType.INFO, log.Trim(), nameof(SlackIssueSender));
            }

            if (header.Contains("WARN"))
            {
                Logger.LogToCloud(LogType.WARN, log.Trim(), nameof(SlackIssueSender));
            }

            if (header.Contains("ERROR"))
            {
                Logger.LogToCloud(LogType.ERROR, log.Trim(), nameof(SlackIssueSender));
            }

            if (header.Contains("FATAL"))
            {
                Logger.LogToCloud(LogType.FATAL, log.Trim(), nameof(SlackIssueSender));
            }
        }

        /// <summary>
        /// Slack payload: the top-level text is the message part, and one attachment holds the log
        /// chunk in a code block with the pretext "title: Message n/m". The full form adds a link
        /// title and fields for user, site, application version and machine name.
        /// </summary>
        private string CreateJsonString(string title, string message, string messageNum, string userName, string siteName, string logFile, bool isContinuedMessage = false)
        {
            JToken pretext;
            JObject bodyType;
            JToken attachments;

            if (isContinuedMessage)
            {
                pretext = JToken.FromObject(new Dictionary<string, string>
                {
                    { "text", "``` " + logFile + " ```" },
                    { "pretext", $"{title}: Message {messageNum}" },
                });

                bodyType = new JObject();
                attachments = JToken.FromObject(new List<JToken>
                {
                    pretext
                });
            }
            else
            {
                pretext = JToken.FromObject(new Dictionary<string, object>
                {
                    { "fallback", "Detailed information about the report." },
                    { "pretext", $"{title}: Message {messageNum}" },
                    {"title", "View Recent Logs"},
                    {"title_link", "https://logging-team.example/#/query/logs"},
                    { "text", "``` " + logFile + " ```" },
                    {
                        "fields", new List<Dictionary<string, object>>
                        {
                            new Dictionary<string, object>
                            {
                                {"title", "User"},
                                {"value", userName},
                                {"short", true}
                            },
                            new Dictionary<string, object>
                            {
                                {"title", "Site"},
                                {"value", siteName},
                                {"short", true}
                            },
                            new Dictionary<string, object>
                            {
                                {"title", "Application Version"},
                                {"value", Logger.ApplicationVersion},
                                {"short", true}
                            },
                            new Dictionary<string, object>
                            {
                                {"title", "PC Name"},
                                {"value", MachineName},
                                {"short", true}
                            },
                        }
                    }
                });

                bodyType = new JObject();
                attachments = JToken.FromObject(new List<JToken>
                {
                    pretext
                });
            }

            bodyType.Add("attachments", attachments);
            bodyType.Add("text", message);

            return bodyType.ToString();
        }

        /// <summary>
        /// Same lookup as CoralogixAppender's key: returns null when the decrypted text is not a
        /// JSON object, when the key is absent, or on any exception, which is logged.
        /// </summary>
        private string GetDecryptedWebHook()
        {
            try
            {
                var decryptedConnectionStrings = JsonConvert.DeserializeObject<JObject>(Encryption.DecryptConnectionStrings(Logger.EncryptedConnectionStrings));
                JToken connectionStringObj;
                if (decryptedConnectionStrings == null || !decryptedConnectionStrings.TryGetValue(SLACK_CONNECTIONSTRING_KEY, out connectionStringObj))
                {
                    return null;
                }

                return connectionStringObj.Value<string>();
            }
            catch (Exception ex)
            {
                Logger.Log(LogType.ERROR, "Failed to get decrypted slack webhook.", ex);
                return null;
            }
        }
    }
}
