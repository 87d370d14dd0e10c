/*
 * Holds one route row: target serial, route name, network ID and hop count, as strings.
 */
using System.Reflection;

namespace GARRIVAN.Diagnostics.Result
{
    public class HopsData : IResult
    {
        private string _serialNumber;
        private string _name;
        private string _pan;
        private string _hops;

        /// <summary>
        /// The pan argument is exposed as NetworkID; HopsCommand passes the gateway ID there, and
        /// the literal ERROR in every field when the routes fetch fails.
        /// </summary>
        public HopsData(string serial, string name, string pan, string hops)
        {
            _serialNumber = serial;
            _name = name;
            _pan = pan;
            _hops = hops;
        }

        /// <summary>
        /// Each public property, including the non-critical SerialNumber and Name, becomes one
        /// name/value pair.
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

        public string Name { get { return _name; } }

        [CriticalInfoAttribute()]
        public string NetworkID { get { return _pan; } }

        [CriticalInfoAttribute()]
        public string Hops { get { return _hops; } }
    }
}
