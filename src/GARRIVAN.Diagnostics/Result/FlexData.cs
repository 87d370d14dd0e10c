/*
 * Carries a device type and serial plus any number of named extra values, which GetProperties
 * appends after the fixed columns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace GARRIVAN.Diagnostics.Result
{
    public class FlexData : IResult
    {
        public FlexData(string devType, string serial)
        {
            _results = new Dictionary<string, object>();
            _deviceType = devType;
            _serialNumber = serial;
        }

        private string _deviceType;
        private string _serialNumber;

        private Dictionary<string, object> _results;
        
        public void AddResult(string name, object value)
        {
            // Uses indexer assignment, so adding the same name twice keeps only the last value.
            _results[name] = value;
        }

        public ResultProperty[] GetProperties()
        {
            // The size is the public property count, minus the skipped AdditionalResults, plus one
            // slot per extra value: three properties and two extras give 3 - 1 + 2 = 4 entries.
            ResultProperty[] result = new ResultProperty[this.GetType().GetProperties().Length - 1 + AdditionalResults.Count];
            int counter = 0;
            foreach (var propery in this.GetType().GetProperties())
            {
                if (propery.Name != "AdditionalResults")
                    result[counter++] = new ResultProperty(propery.Name, propery.GetValue(this));
            }
            foreach (var pair in AdditionalResults)
            {
                result[counter++] = new ResultProperty(pair.Key, pair.Value);
            }
            return result;
        }

        /// <summary>
        /// Browsable(false) keeps the dictionary itself out of browsing; its entries reach output
        /// only through GetProperties.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, object> AdditionalResults { get { return _results; } }

        public string SerialNumber { get { return _serialNumber; } }

        public string DeviceType { get { return _deviceType; } }
    }
}
