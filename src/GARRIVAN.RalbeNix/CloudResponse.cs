/*
 * Base reply types shared by the cloud calls. Success is judged only by runtime type: any object
 * that is not an ErrorCloudResponse reports IsSuccessfulResponse as true, whatever its result or
 * message text says.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GARRIVAN.RalbeNix
{
    public class CloudResponse
    {
        public bool IsSuccessfulResponse { get { return !(this is ErrorCloudResponse); } }
    }

    public class GenericCloudResponse : CloudResponse
    {
        public string result { get; set; }
        public string message { get; set; }
    }

    public class PingCloudResponse : GenericCloudResponse
    {

    }

    public class ErrorCloudResponse : GenericCloudResponse
    {
        public string ErrorMessage()
        {
            // A null or empty message falls back to a fixed generic text.
            return !string.IsNullOrEmpty(message) ? message : "Unknown error returned from cloud.";
        }
    }

    public class RecoverClipCloudResponse : GenericCloudResponse
    {
        public string deviceId { get; set; }
        /// <summary>
        /// Starts as an empty dictionary rather than null.
        /// </summary>
        public Dictionary<string, string> clip { get; set; } = new Dictionary<string, string>();
    }

    public class SignedCertResponse : GenericCloudResponse
    {
        public string message { get; set; }
    }
}
