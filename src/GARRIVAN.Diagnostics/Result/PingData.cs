/*
 * Holds one ping result row; apart from SerialNumber, which only a constructor sets, every field
 * can be filled in after construction.
 */
using GARRIVAN.LMBRAPI;
using System.Reflection;

namespace GARRIVAN.Diagnostics.Result
{
    public class PingData : IResult
    {
        public string Name { get; set; }
        public string SerialNumber { get; }
        [CriticalInfoAttribute()]
        public string Version { get; set; }
        [CriticalInfoAttribute()]
        public string HardwareVersion { get; set; }
        [CriticalInfoAttribute()]
        public string ResponseTime { get; set; }

        /// <summary>
        /// Starts every text field as an empty string, so each property reads as empty rather than
        /// null until it is set.
        /// </summary>
        public PingData(string serial)
        {
            SerialNumber = serial;
            Name = string.Empty;
            Version = string.Empty;
            HardwareVersion = string.Empty;
            ResponseTime = string.Empty;
        }

        /// <summary>
        /// Here responseTime comes before hardwareVersion, while the properties declare
        /// HardwareVersion first.
        /// </summary>
        public PingData(string serial, string name, string version, string responseTime, string hardwareVersion)
        {
            SerialNumber = serial;
            Name = name;
            Version = version;
            ResponseTime = responseTime;
            HardwareVersion = hardwareVersion;
        }

        public ResultProperty[] GetProperties()
        {
            ResultProperty[] result = new ResultProperty[this.GetType().GetProperties().Length];
            int counter = 0;
            foreach (var propery in this.GetType().GetProperties())
            {
                result[counter++] = new ResultProperty(propery.Name, propery.GetValue(this));
            }
            return result;
        }
    }
}
