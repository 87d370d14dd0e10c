/*
 * Turns a raw battery reading string into display values: BatteryVoltage parses it, BatteryLevel
 * maps the voltage linearly onto 0 to 100 percent between 2.2 and 3.0, and IsErrorResult flags
 * text containing ERROR. Every value is recomputed from the stored string on each property read.
 */
using GARRIVAN.LMBRAPI;
using System.Reflection;

namespace GARRIVAN.Diagnostics.Result
{
    public class BatteryLevelData : IResult
    {
        private string _serialNumber;
        private string _batteryLevel;

        public string SerialNumber { get { return _serialNumber; } }

        [CriticalInfoAttribute()]
        public string BatteryLevel
        {
            get
            {
                try
                {
                    // A reading that does not parse gives -1, shown as Unable to read; any
                    // exception raised here is returned as the cell text instead of escaping
                    // GetProperties.
                    if (BatteryVoltage == -1)
                        return "Unable to read";
                    else
                    {
                        int batteryLevelPercent = GetBatteryLevelPercent();
                        return $"{batteryLevelPercent} %";
                    }
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }
        }

        public double BatteryVoltage
        {
            get
            {
                if (!double.TryParse(_batteryLevel.TryParseExponentialNotation().ToString(), out double val))
                    val = -1;
                return val;
            }
        }
        public bool IsErrorResult { get { return _batteryLevel.Contains("ERROR"); } }

        const double maxBattery = 3.0;
        const double minBattery = 2.2;

        public BatteryLevelData(string serialNumer, string batteryLevel)
        {
            _serialNumber = serialNumer;
            _batteryLevel = batteryLevel;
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

        public int GetBatteryLevelPercent()
        {
            // The parse result is not checked here; BatteryLevel calls this only after
            // BatteryVoltage has confirmed the text parses.
            double.TryParse(_batteryLevel.TryParseExponentialNotation().ToString(), out double val);

            return ConvertBatteryVoltageToPercentage(val);
        }

        public static int ConvertBatteryVoltageToPercentage(double voltage)
        {
            if (voltage < minBattery)
                voltage = minBattery;
            else if (voltage > maxBattery)
                voltage = maxBattery;

            // Clamped to the range, then scaled: 2.6 gives (0.4 × 100) / 0.8 = 50, anything at or
            // below 2.2 gives 0, and anything at or above 3.0 gives 100.
            return (int)Math.Round((((voltage - minBattery) * 100) / (maxBattery - minBattery)));
        }
    }
}
