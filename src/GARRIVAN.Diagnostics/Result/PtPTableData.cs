/*
 * Holds one device's PtP table result, a count and load data, as read-only strings set once in the
 * constructor.
 */
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Diagnostics.Result
{
    public class PtPTableData : IResult
    {
        public PtPTableData(string serial, string count, string loadData)
        {
            SerialNumber = serial;
            Count = count;
            LoadData = loadData;
        }

        /// <summary>
        /// Each of the three get-only properties becomes a name/value pair; Count and LoadData are
        /// the ones marked critical.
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

        public string SerialNumber { get; }

        [CriticalInfoAttribute()]
        public string Count { get; }

        [CriticalInfoAttribute()]
        public string LoadData { get; }
    }
}
