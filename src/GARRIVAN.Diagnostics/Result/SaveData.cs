/*
 * Holds the outcome of a save request for one device: its serial and a message string.
 */
using System.Reflection;

namespace GARRIVAN.Diagnostics.Result
{
    public class SaveData : IResult
    {
        private string _serialNumber;
        private string _message;
        public SaveData(string serial, string message)
        {
            _serialNumber = serial;
            _message = message;
        }

        /// <summary>
        /// Reflection yields two pairs, SerialNumber and Message; only Message is marked critical,
        /// so it is the value GetCritialProperties returns.
        /// </summary>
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

        public string SerialNumber { get { return _serialNumber; } }
        [CriticalInfoAttribute()]
        public string Message { get { return _message; } }
    }
}
