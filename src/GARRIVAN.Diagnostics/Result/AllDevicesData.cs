/*
 * Holds one row of the device list: gateway address, device type, serial and software version, all
 * fixed at construction.
 */
namespace GARRIVAN.Diagnostics.Result
{
    public class AllDevicesData : IResult
    {
        private string _lmbrIP;
        private string _deviceType;
        private string _serialNumber;
        private string _swVersion;

        public AllDevicesData(string lmbrIP, string deviceType, string serial, string swVersion)
        {
            _lmbrIP = lmbrIP;
            _deviceType = deviceType;
            _serialNumber = serial;
            _swVersion = swVersion;
        }

        public ResultProperty[] GetProperties()
        {
            // Reflection over the public properties turns each into a name/value pair; the array
            // is sized from the same property list, so adding a property adds a column with no
            // other change.
            ResultProperty[] result = new ResultProperty[this.GetType().GetProperties().Length];
            int counter = 0;
            foreach (var propery in this.GetType().GetProperties())
            {
                result[counter++] = new ResultProperty(propery.Name, propery.GetValue(this));
            }
            return result;
        }

        public string LmbrAddress { get { return _lmbrIP; } }

        /// <summary>
        /// DeviceType and SerialNumber are the columns GetCritialProperties picks out.
        /// </summary>
        [CriticalInfoAttribute()]
        public string DeviceType { get { return _deviceType; } }

        [CriticalInfoAttribute()]
        public string SerialNumber { get { return _serialNumber; } }

        public string SWVersion { get { return _swVersion; } }
    }
}
