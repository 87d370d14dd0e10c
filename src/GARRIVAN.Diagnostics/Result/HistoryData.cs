/*
 * Holds one history event row: timestamp, serial, device type, message type and message, all as
 * strings fixed at construction.
 */
using System.Reflection;

namespace GARRIVAN.Diagnostics.Result
{
    public class HistoryData : IResult
    {
        private string _timeStamp;
        private string _serialNumber;
        private string _deviceType;
        private string _messageType;
        private string _message;

        /// <summary>
        /// The argument names differ from the property names: type is the device type and mType is
        /// the message type.
        /// </summary>
        public HistoryData(string time, string serial, string type, string mType, string msg)
        {
            _timeStamp = time;
            _serialNumber = serial;
            _deviceType = type;
            _messageType = mType;
            _message = msg;
        }

        /// <summary>
        /// Every public property becomes one name/value pair in reflection order; TimeStamp and
        /// Message are the ones marked critical.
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

        [CriticalInfoAttribute()]
        public string TimeStamp { get { return _timeStamp; } }

        public string SerialNumber { get { return _serialNumber; } }

        public string DeviceType { get { return _deviceType; } }

        public string MessageType { get { return _messageType; } }

        [CriticalInfoAttribute()]
        public string Message { get { return _message; } }
    }
}
