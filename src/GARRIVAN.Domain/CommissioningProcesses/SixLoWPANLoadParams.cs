/*
 * Moves a load's status and configuration between a SixLoWPANLoad component and a DataDictionary
 * keyed by parameter numbers. SetReadValues always applies the status keys and stamps the
 * component with the read time only when all of them were present. When Mode is AllParams it then
 * applies the configuration keys, and it returns every missing key. GetWriteValues sends back a
 * subset of the configuration as exponent-zero strings, and includes the description only when the
 * firmware version is at least 10.69.
 */
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.DeviceTypes;
using GARRIVAN.LMBRAPI;
using System.Linq;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Holds one SixLoWPANLoad by reference, so reads change the caller's component directly.
    /// </summary>
    public class SixLoWPANLoadParams : IDataDictionaryParametizer
    {
        private readonly SixLoWPANLoad loadComponent;

        public DataDictionaryParametizerModeEnum Mode { get; }

        /// <summary>
        /// Rejects a null component immediately; mode defaults to AllParams.
        /// </summary>
        public SixLoWPANLoadParams(SixLoWPANLoad loadComponent, DataDictionaryParametizerModeEnum mode = DataDictionaryParametizerModeEnum.AllParams)
        {
            this.loadComponent = loadComponent ?? throw new ArgumentNullException(nameof(loadComponent));
            Mode = mode;
        }

        /// <summary>
        /// Uses the same presence checks as SixLoWPANLoadOperatingModeParams: a null entry leaves
        /// its property unchanged and adds its key to the result. A value that Convert cannot fit
        /// throws part-way, with earlier properties already set.
        /// </summary>
        public List<int> SetReadValues(DataDictionary data)
        {
            List<int> nonValidFields = new List<int>();


            // These status keys are read whatever Mode is, so an instance that is not AllParams
            // still refreshes them.
            if (data[23] != null) { loadComponent.ActiveLevel = Convert.ToByte(data[23].TryParseExponentialNotation()); }
            else { nonValidFields.Add(23); }

            if (data[167] != null) { loadComponent.CurrentOperatingMode = (OperatingModeEnum)Convert.ToByte(data[167].TryParseExponentialNotation()); }
            else { nonValidFields.Add(167); }

            if (data[178] != null) { loadComponent.LNZLevel = Convert.ToByte(data[178].TryParseExponentialNotation()); }
            else { nonValidFields.Add(178); }

            // Keys 250 to 266 fill PriorityLevels indexes 0 to 16 (key minus 250), so
            // PriorityLevels must already hold at least 17 slots or the assignment throws.
            if (data[250] != null) { loadComponent.PriorityLevels[0] = Convert.ToByte(data[250].TryParseExponentialNotation()); }
            else { nonValidFields.Add(250); }

            if (data[251] != null) { loadComponent.PriorityLevels[1] = Convert.ToByte(data[251].TryParseExponentialNotation()); }
            else { nonValidFields.Add(251); }

            if (data[252] != null) { loadComponent.PriorityLevels[2] = Convert.ToByte(data[252].TryParseExponentialNotation()); }
            else { nonValidFields.Add(252); }

            if (data[253] != null) { loadComponent.PriorityLevels[3] = Convert.ToByte(data[253].TryParseExponentialNotation()); }
            else { nonValidFields.Add(253); }

            if (data[254] != null) { loadComponent.PriorityLevels[4] = Convert.ToByte(data[254].TryParseExponentialNotation()); }
            else { nonValidFields.Add(254); }

            if (data[255] != null) { loadComponent.PriorityLevels[5] = Convert.ToByte(data[255].TryParseExponentialNotation()); }
            else { nonValidFields.Add(255); }

            if (data[256] != null) { loadComponent.PriorityLevels[6] = Convert.ToByte(data[256].TryParseExponentialNotation()); }
            else { nonValidFields.Add(256); }

            if (data[257] != null) { loadComponent.PriorityLevels[7] = Convert.ToByte(data[257].TryParseExponentialNotation()); }
            else { nonValidFields.Add(257); }

            if (data[258] != null) { loadComponent.PriorityLevels[8] = Convert.ToByte(data[258].TryParseExponentialNotation()); }
            else { nonValidFields.Add(258); }

            if (data[259] != null) { loadComponent.PriorityLevels[9] = Convert.ToByte(data[259].TryParseExponentialNotation()); }
            else { nonValidFields.Add(259); }

            if (data[260] != null) { loadComponent.PriorityLevels[10] = Convert.ToByte(data[260].TryParseExponentialNotation()); }
            else { nonValidFields.Add(260); }

            if (data[261] != null) { loadComponent.PriorityLevels[11] = Convert.ToByte(data[261].TryParseExponentialNotation()); }
            else { nonValidFields.Add(261); }

            if (data[262] != null) { loadComponent.PriorityLevels[12] = Convert.ToByte(data[262].TryParseExponentialNotation()); }
            else { nonValidFields.Add(262); }

            if (data[263] != null) { loadComponent.PriorityLevels[13] = Convert.ToByte(data[263].TryParseExponentialNotation()); }
            else { nonValidFields.Add(263); }

            if (data[264] != null) { loadComponent.PriorityLevels[14] = Convert.ToByte(data[264].TryParseExponentialNotation()); }
            else { nonValidFields.Add(264); }

            if (data[265] != null) { loadComponent.PriorityLevels[15] = Convert.ToByte(data[265].TryParseExponentialNotation()); }
            else { nonValidFields.Add(265); }

            if (data[266] != null) { loadComponent.PriorityLevels[16] = Convert.ToByte(data[266].TryParseExponentialNotation()); }
            else { nonValidFields.Add(266); }

            // This check runs before the AllParams block, so missing configuration keys cannot
            // block the timestamp. If any of the 20 status keys is missing, the previous timestamp
            // stays. The new time is local time from DateTime.Now.
            if (!nonValidFields.Any())
            { loadComponent.LastStatusReadTimestamp = DateTime.Now; }

            if (Mode == DataDictionaryParametizerModeEnum.AllParams)
            {

                if (data[81] != null) { loadComponent.DLHResponsiveness = Convert.ToInt32(data[81].TryParseExponentialNotation()); }
                else { nonValidFields.Add(81); }

                // Id and the four DLH readings below are read here but never written by
                // GetWriteValues.
                if (data[91] != null) { loadComponent.Id = Convert.ToByte(data[91].TryParseExponentialNotation()); }
                else { nonValidFields.Add(91); }

                if (data[107] != null) { loadComponent.IsOutputInverted = Convert.ToBoolean(data[107].TryParseExponentialNotation()); }
                else { nonValidFields.Add(107); }

                if (data[108] != null) { loadComponent.ShedMax = Convert.ToUInt16(data[108].TryParseExponentialNotation()); }
                else { nonValidFields.Add(108); }

                if (data[109] != null) { loadComponent.ShedLevel = Convert.ToByte(data[109].TryParseExponentialNotation()); }
                else { nonValidFields.Add(109); }

                // These four readings are converted to double, unlike the byte and int fields
                // around them.
                if (data[136] != null) { loadComponent.DLHDaylightOnReading = Convert.ToDouble(data[136].TryParseExponentialNotation()); }
                else { nonValidFields.Add(136); }

                if (data[137] != null) { loadComponent.DLHDaylightOffReading = Convert.ToDouble(data[137].TryParseExponentialNotation()); }
                else { nonValidFields.Add(137); }

                if (data[138] != null) { loadComponent.DLHUserLightsOn = Convert.ToDouble(data[138].TryParseExponentialNotation()); }
                else { nonValidFields.Add(138); }

                if (data[139] != null) { loadComponent.DLHUserLightsOff = Convert.ToDouble(data[139].TryParseExponentialNotation()); }
                else { nonValidFields.Add(139); }

                if (data[175] != null) { loadComponent.BurnInTime = Convert.ToByte(data[175].TryParseExponentialNotation()); }
                else { nonValidFields.Add(175); }

                // LoadType is cast directly from what TryParseExponentialNotation returns, without
                // a Convert call, unlike the other enum fields.
                if (data[176] != null) { loadComponent.LoadType = (LoadTypeEnum)(data[176].TryParseExponentialNotation()); }
                else { nonValidFields.Add(176); }

                if (data[177] != null) { loadComponent.IsOutOfService = Convert.ToBoolean(data[177].TryParseExponentialNotation()); }
                else { nonValidFields.Add(177); }

                if (data[192] != null) { loadComponent.CalibrationLowLimit = Convert.ToByte(data[192].TryParseExponentialNotation()); }
                else { nonValidFields.Add(192); }

                if (data[193] != null) { loadComponent.CalibrationHighLimit = Convert.ToByte(data[193].TryParseExponentialNotation()); }
                else { nonValidFields.Add(193); }

                if (data[198] != null) { loadComponent.RelayContactPulseSeconds = Convert.ToByte(data[198].TryParseExponentialNotation()); }
                else { nonValidFields.Add(198); }

                if (data[200] != null) { loadComponent.ShedMode = Convert.ToByte(data[200].TryParseExponentialNotation()); }
                else { nonValidFields.Add(200); }

                // The description key is read only when the device's firmware version is at least
                // 10.69. On older firmware it is neither applied nor reported as missing.
                if (loadComponent.Device.FirmwareVersion >= new Version(10, 69))
                {
                    // "--" is turned back into an empty string, so a blank description round-trips
                    // as "". A whitespace-only description written earlier also comes back empty.
                    if (data[472] != null) { loadComponent.Description = data[472] == "--" ? string.Empty : data[472]; }
                    else { nonValidFields.Add(472); }
                }
            }


            // Status keys come first in the result, then configuration keys, each in checking
            // order.
            return nonValidFields;
        }

        /// <summary>
        /// Writes only configuration keys and ignores Mode; status keys, Id and the DLH readings
        /// are never sent.
        /// </summary>
        public DataDictionary GetWriteValues()
        {
            DataDictionary data = new DataDictionary();

            data[81] = loadComponent.DLHResponsiveness + "e0";
            // Convert.ToByte turns the bool into 1 or 0, giving "1e0" or "0e0", the same form used
            // for IsOutOfService below.
            data[107] = Convert.ToByte(loadComponent.IsOutputInverted) + "e0";
            // ShedMax is read with Convert.ToUInt16, which accepts 0 to 65535, a wider range than
            // the byte fields.
            data[108] = loadComponent.ShedMax + "e0";
            data[109] = loadComponent.ShedLevel + "e0";
            data[175] = loadComponent.BurnInTime + "e0";
            data[176] = Convert.ToByte(loadComponent.LoadType) + "e0";
            data[177] = loadComponent.IsOutOfService ? "1e0" : "0e0";
            data[192] = loadComponent.CalibrationLowLimit + "e0";
            data[193] = loadComponent.CalibrationHighLimit + "e0";
            data[198] = loadComponent.RelayContactPulseSeconds + "e0";
            data[200] = loadComponent.ShedMode + "e0";

            if (loadComponent.Device.FirmwareVersion >= new Version(10, 69))
            {
                // Blank or whitespace-only descriptions are sent as "--" since the device uses
                // that for empty. A null Description is treated as blank,
                // so null also becomes "--".
                data[472] = string.IsNullOrWhiteSpace(loadComponent.Description) ? "--" : loadComponent.Description;
            }

            // A new dictionary on each call, holding 11 keys, or 12 when the description is
            // included.
            return data;
        }
    }
}
