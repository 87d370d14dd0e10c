/*
 * Wraps one device's RSSI text and derives a bar rating from it. The constructor computes the
 * rating once from GetConnectionStrengthValue, which doubles the RSSI's offset from -100; RSSI,
 * ConnectionStrength and the other public properties become columns through GetProperties. Text
 * containing ERROR yields value 0 and the Error rating.
 */
using GARRIVAN.LMBRAPI;
using System.ComponentModel;

namespace GARRIVAN.Diagnostics.Result
{
    public class ConnectionStrengthData : IResult
    {
        private string _serialNumber;
        private string _rssi;
        private ConnectionStrengthEnum _strength;

        public ConnectionStrengthData(string serial, string rssi)
        {
            _serialNumber = serial;
            _rssi = rssi;
            // _rssi must be assigned before this call because the rating is derived from it.
            _strength = GetConnectionStrengthEnum();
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

        public int GetConnectionStrengthPercentage()
        {
            // Halves the doubled value and rounds up, which gives back RSSI + 100: -55 maps to 90
            // and then to 45.
            return Convert.ToInt32(Math.Ceiling(((double)GetConnectionStrengthValue() / 2.0)));
        }

        public int GetConnectionStrengthValue()
        {
            // Maps RSSI onto twice its offset from -100. For example, -55 gives 2*45 = 90. A
            // non-numeric, non-error text may throw from the conversion.
            return IsErrorResult ? 0 : 2 * (Convert.ToInt32(_rssi.TryParseExponentialNotation()) + 100);
        }

        public bool IsErrorResult { get { return _rssi.Contains("ERROR"); } }

        private ConnectionStrengthEnum GetConnectionStrengthEnum()
        {
            ConnectionStrengthEnum connectionStrengthEnum = ConnectionStrengthEnum.Error;

            if (!IsErrorResult)
            {
                int connectionstrengthValue = GetConnectionStrengthValue();
                // Thresholds on the doubled value: below 0 (RSSI under -100) is no bars, up to 33
                // (-100 to -84) one bar, up to 66 (-83 to -67) two, up to 99 (-66 to -51) three,
                // up to 200 (-50 to 0) four, and anything higher, meaning a positive RSSI, is
                // Error.
                if (connectionstrengthValue < 0)
                {
                    connectionStrengthEnum = ConnectionStrengthEnum.NoBars;
                }
                else if (connectionstrengthValue <= 33)
                {
                    connectionStrengthEnum = ConnectionStrengthEnum.OneBar;
                }
                else if (connectionstrengthValue <= 66)
                {
                    connectionStrengthEnum = ConnectionStrengthEnum.TwoBars;
                }
                else if (connectionstrengthValue <= 99)
                {
                    connectionStrengthEnum = ConnectionStrengthEnum.ThreeBars;
                }
                else if (connectionstrengthValue <= 200)
                {
                    connectionStrengthEnum = ConnectionStrengthEnum.FourBars;
                }
                else
                {
                    connectionStrengthEnum = ConnectionStrengthEnum.Error;
                }
            }

            return connectionStrengthEnum;
        }

        public string SerialNumber { get { return _serialNumber; } }

        [CriticalInfoAttribute()]
        public string RSSI { get { return _rssi.TryParseExponentialNotation().ToString(); } }

        /// <summary>
        /// Browsable(false) hides it from property browsing, but it is still marked critical and
        /// still returned by GetProperties, as the enum's integer value.
        /// </summary>
        [Browsable(false)]
        [CriticalInfoAttribute()]
        public int ConnectionStrength { get { return (int)_strength; } }

        public enum ConnectionStrengthEnum
        {
            [Description("No Bars")]
            NoBars = 0,
            [Description("One Bar")]
            OneBar = 1,
            [Description("Two Bars")]
            TwoBars = 2,
            [Description("Three Bars")]
            ThreeBars = 3,
            [Description("Four Bars")]
            FourBars = 4,
            [Description("Error")]
            Error = 5
        }
    }
}
