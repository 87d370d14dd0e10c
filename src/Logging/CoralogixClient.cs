using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;


namespace Logging
{
    /// <summary>
    /// The request body object for Coralogix
    /// </summary>
    public class CoralogixRequestBody
    {
        //The private key for this particular application
        public string privateKey;
        
        //The name of the application we are logging
        public string applicationName;

        //The name of the subsystem of the application we are logging
        public string subsystemName;

        //The list of logs we are sending to Coralogix
        //If we need to send in batches we can use this to do so
        public List<CoralogixLogEntry> logEntries = new List<CoralogixLogEntry>();
    }

    /// <summary>
    /// Arguments for a Coralogix log
    /// </summary>
    public class CoralogixLogEntry
    {
        //timestamp in milliseconds since Jan 1, 1970 UTC time
        public ulong timestamp;

        //The verbosity of this log
        //Debug = 1,
        //Verbose = 2,
        //Information = 3,
        //Warning = 4,
        //Error = 5,
        //Critical = 6
        public int severity;
        


        //Message log should contain
        public string text;



        //Category of the log
        public string category;

        //Name of the class this log was called in
        public string className;


        //Function the log was called in
        public string methodName;


        //Thread that the log was called in
        public string threadId;
    }

    /// <summary>
    /// Interface for communicating with Coralogix
    /// </summary>
    public class CoralogixLogger
    {
        /// <summary>
        /// One HTTP Client for every application instance to share
        /// </summary>
        private static readonly HttpClient client = new HttpClient();


        //Settings for the logger
        private string PrivateKey;
        /// <summary>
        /// These values are empty until Configure is called, and every request sends them.
        /// </summary>
        private string ApplicationName;
        private string SubSystemName;

        /// <summary>
        /// Configures the logger
        /// </summary>
        /// <param name="privateKey"></param>
        /// <param name="subsystem"></param>
        /// <param name="applicationName"></param>
        public void Configure(string privateKey, string applicationName, string subsystem)
        {
            PrivateKey = privateKey;
            ApplicationName = applicationName;
            SubSystemName = subsystem;
        }


        /// <summary>
        /// Logs to Coralogix with the given parameters
        /// </summary>
        /// <param name="severity"></param>
        /// <param name="message"></param>
        /// <param name="category"></param>
        /// <param name="className"></param>
        /// <param name="methodName"></param>
        /// <param name="threadId"></param>
        internal void Log(Severity severity, string message, string category = "", string className = "", string methodName = "", string threadId = "")
        {
            //Calculate UTC timestamp
            var timestamp = DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;

            //Create Request Body
            var body = new CoralogixRequestBody()
            {
                privateKey = PrivateKey,
                applicationName = ApplicationName,
                subsystemName = SubSystemName,
            };

            //Create Log Entry and add it to the array
            var logEntry = new CoralogixLogEntry
            {
                timestamp = (ulong) timestamp,
                severity = (int) severity,
                text = message,
                category = category,
                className = className,
                methodName = methodName,
                threadId = threadId
            };

            body.logEntries.Add(logEntry);

            //Convert to JSON
            var json = JsonConvert.SerializeObject(body);

            //Create the web request content, and define the body as JSON
            var webRequestBody = new StringContent(json, Encoding.UTF8, "application/json");


            //Send the post request
            client.PostAsync("https://api.coralogix.com/api/v1/logs", webRequestBody);
        }
    }
}
