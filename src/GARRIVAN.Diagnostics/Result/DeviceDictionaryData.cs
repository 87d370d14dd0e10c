/*
 * Holds one device dictionary result: the serial and either the entry count or the error text, as
 * a string.
 */
using System.Reflection;

namespace GARRIVAN.Diagnostics.Result
{
    public class DeviceDictionaryData : IResult
    {
        private string _serialNumber;
        private string _count;

        public DeviceDictionaryData(string serial, string count)
        {
            _serialNumber = serial;
            _count = count;
        }

        /// <summary>
        /// Each public property becomes one name/value pair; only Count is marked critical, while
        /// SerialNumber is the column results are keyed by.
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
        public string Count { get { return _count; } }
    }
}
