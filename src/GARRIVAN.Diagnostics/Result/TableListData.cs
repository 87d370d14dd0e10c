/*
 * Holds one device's table list response as two strings, its actions and its errors, keyed by the
 * device serial.
 */
using GARRIVAN.Diagnostics.Command;
using System.Reflection;

namespace GARRIVAN.Diagnostics.Result
{
    [DeviceCommand(true)]
    public class TableListData : IResult
    {
        private string serialNumber;
        private string actions;
        private string errors;

        /// <summary>
        /// Takes actions before errors, while Errors is declared before Actions; the column order
        /// from GetProperties follows reflection, not this argument order.
        /// </summary>
        public TableListData(string deviceId, string actions, string errors)
        {
            this.serialNumber = deviceId;
            this.actions = actions;
            this.errors = errors;
        }

        /// <summary>
        /// Returns three pairs, one per public property.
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

        public string SerialNumber { get { return serialNumber; } }
        [CriticalInfoAttribute()]
        public string Errors { get { return errors; } }
        [CriticalInfoAttribute()]
        public string Actions { get { return actions; } }
    }
}
