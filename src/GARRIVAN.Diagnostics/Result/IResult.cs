using GARRIVAN.LMBRAPI;
using System.Reflection;

namespace GARRIVAN.Diagnostics.Result
{
    /// <summary>
    /// Interface for diagnostic result data
    /// </summary>
    public interface IResult
    {
        /// <summary>
        /// Returns name/value pairs in a stable column order. The save writers rely on every result
        /// of one run having the same columns.
        /// </summary>
        public ResultProperty[] GetProperties();

        /// <summary>
        /// Each result's columns are keyed by the device serial number.
        /// </summary>
        string SerialNumber { get; }
    }

    public class ResultProperty
    {
        private string _name;
        private object _value;
        public string Name { get { return _name; } }
        public object Value { get { return _value; } }
        public ResultProperty(string name, object val)
        {
            _name = name;
            _value = val;
        }
    }

    /// <summary>
    /// Specifies properties with critical information of an IResult object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class CriticalInfoAttribute : Attribute
    {
    }

    public static class IResultExtensions
    {
        /// <summary>
        /// Lists the properties marked CriticalInfo, in reflection order. Properties hidden with
        /// Browsable(false) are still included.
        /// </summary>
        public static List<PropertyInfo> GetCritialProperties(this IResult result)
        {
            List<PropertyInfo> properties = new List<PropertyInfo>();
            foreach (var prop in result.GetType().GetProperties())
            {
                if (Attribute.GetCustomAttribute(prop, typeof(CriticalInfoAttribute)) is CriticalInfoAttribute)
                    properties.Add(prop);
            }
            return properties;
        }
    }

}
