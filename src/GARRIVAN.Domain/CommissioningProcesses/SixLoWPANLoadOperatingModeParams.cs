/*
 * Copies a load's operating-mode settings between a SixLoWPANLoadOperatingMode component and a
 * DataDictionary keyed by integer parameter numbers, in both directions. SetReadValues takes a
 * dictionary read from the device, assigns each present entry to a component property, and returns
 * the keys that were missing. GetWriteValues builds a fresh dictionary from the component to send
 * back. Both methods use the component's IsNormalHours flag to pick one of two disjoint key sets
 * that carry the same properties, so the flag must be set on the component before either call.
 * Every written value is text in exponent form with a zero exponent.
 */
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Implements IDataDictionaryParametizer for one operating mode. Changes made by SetReadValues
    /// are seen by a later GetWriteValues on the same instance, because both use the same
    /// component.
    /// </summary>
    public class SixLoWPANLoadOperatingModeParams : IDataDictionaryParametizer
    {
        /// <summary>
        /// The component that every read is applied to and every write is taken from. It must be a
        /// reference type, since its properties are assigned through a readonly field, so
        /// SetReadValues changes the caller's object.
        /// </summary>
        private readonly SixLoWPANLoadOperatingMode loadOperatingModeComponent;

        /// <summary>
        /// Only AllParams makes SetReadValues apply anything; GetWriteValues ignores this value.
        /// </summary>
        public DataDictionaryParametizerModeEnum Mode { get; }

        /// <summary>
        /// A null component fails here with ArgumentNullException instead of at the first property
        /// access; mode defaults to AllParams.
        /// </summary>
        public SixLoWPANLoadOperatingModeParams(SixLoWPANLoadOperatingMode loadOperatingModeComponent, DataDictionaryParametizerModeEnum mode = DataDictionaryParametizerModeEnum.AllParams)
        {
            this.loadOperatingModeComponent = loadOperatingModeComponent ?? throw new ArgumentNullException(nameof(loadOperatingModeComponent));
            Mode = mode;
        }

        /// <summary>
        /// Applies each non-null entry of data to its matching property and collects the key of
        /// each null entry in checking order. A partial dictionary still updates every property it
        /// carries and leaves the rest at their previous values. For example, if only key 22 is
        /// null in the normal-hours set, DimMin keeps its old value and the result is [22]. An
        /// entry that Convert cannot turn into the target type throws and stops the method
        /// part-way, with earlier properties already changed.
        /// </summary>
        public List<int> SetReadValues(DataDictionary data)
        {
            var nonValidFields = new List<int>();
            // With any other mode, nothing is read and an empty list is returned, which callers
            // cannot tell apart from a fully valid read.
            if (Mode == DataDictionaryParametizerModeEnum.AllParams)
            {
                // The branch comes from the component's current flag, not from data, so the flag
                // must already match the key set the dictionary was read with. The other set's
                // keys are neither applied nor reported.
                if (loadOperatingModeComponent.IsNormalHours)
                {
                    // Convert.ToByte throws OverflowException for values outside 0 to 255, so
                    // DimMax and the other byte properties need device values in that range.
                    if (data[21] != null) { loadOperatingModeComponent.DimMax = Convert.ToByte(data[21].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(21); }

                    if (data[22] != null) { loadOperatingModeComponent.DimMin = Convert.ToByte(data[22].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(22); }

                    // OccupancyTimeout is converted with Convert.ToInt32, while OverrideTimeout
                    // below uses Convert.ToByte, so the two timeouts accept different ranges.
                    if (data[62] != null) { loadOperatingModeComponent.OccupancyTimeout = Convert.ToInt32(data[62].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(62); }

                    if (data[64] != null) { loadOperatingModeComponent.SensorMode = (DeviceTypes.SensorModeEnum)Convert.ToByte(data[64].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(64); }

                    if (data[80] != null) { loadOperatingModeComponent.DLHMode = (DeviceTypes.WirelessDaylightingMode)Convert.ToInt32(data[80].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(80); }

                    if (data[82] != null) { loadOperatingModeComponent.DLHMin = Convert.ToInt32(data[82].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(82); }

                    if (data[83] != null) { loadOperatingModeComponent.DLHTarget = Convert.ToInt32(data[83].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(83); }

                    if (data[103] != null) { loadOperatingModeComponent.FadeTime = Convert.ToByte(data[103].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(103); }

                    if (data[110] != null) { loadOperatingModeComponent.BlinkWarn = Convert.ToBoolean(data[110].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(110); }

                    if (data[112] != null) { loadOperatingModeComponent.BlinkWarnGrace = Convert.ToByte(data[112].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(112); }

                    if (data[116] != null) { loadOperatingModeComponent.Restore = Convert.ToByte(data[116].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(116); }

                    if (data[130] != null) { loadOperatingModeComponent.PresetLevel = Convert.ToByte(data[130].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(130); }

                    if (data[132] != null) { loadOperatingModeComponent.TransitionLevel = Convert.ToByte(data[132].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(132); }

                    if (data[134] != null) { loadOperatingModeComponent.TransitionType = Convert.ToByte(data[134].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(134); }

                    // Unless checked arithmetic is enabled, the explicit (byte) cast keeps only
                    // the low eight bits, so 300 becomes 44 before the enum cast. Fields converted
                    // with Convert.ToByte throw for such a value instead.
                    if (data[163] != null) { loadOperatingModeComponent.DLHOverrideMode = (DeviceTypes.DaylightingOverrideModeEnum)(byte)Convert.ToInt32(data[163].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(163); }

                    if (data[164] != null) { loadOperatingModeComponent.DLHOverrideDuration = Convert.ToInt32(data[164].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(164); }

                    if (data[172] != null) { loadOperatingModeComponent.RelayLevelActive = Convert.ToByte(data[172].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(172); }

                    if (data[174] != null) { loadOperatingModeComponent.RelayLevelInactive = Convert.ToByte(data[174].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(174); }

                    if (data[179] != null) { loadOperatingModeComponent.OverrideTimeout = Convert.ToByte(data[179].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(179); }

                    if (data[184] != null) { loadOperatingModeComponent.TempAutoOnSec = Convert.ToByte(data[184].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(184); }

                    if (data[186] != null) { loadOperatingModeComponent.ButtonAutoMode = (DeviceTypes.InputModeEnum)Convert.ToByte(data[186].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(186); }

                    if (data[190] != null) { loadOperatingModeComponent.RelinquishLevel = Convert.ToByte(data[190].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(190); }

                    if (data[196] != null) { loadOperatingModeComponent.FadeRate = Convert.ToByte(data[196].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(196); }
                }

                else
                {
                    // The second key set is not a fixed offset of the first and lists properties
                    // in a different order: DimMax uses 21 or 105, and SensorMode uses 64 or 189.
                    // A key changed here must be changed at the same property in GetWriteValues.
                    if (data[63] != null) { loadOperatingModeComponent.OccupancyTimeout = Convert.ToInt32(data[63].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(63); }

                    if (data[104] != null) { loadOperatingModeComponent.FadeTime = Convert.ToByte(data[104].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(104); }

                    if (data[105] != null) { loadOperatingModeComponent.DimMax = Convert.ToByte(data[105].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(105); }

                    if (data[106] != null) { loadOperatingModeComponent.DimMin = Convert.ToByte(data[106].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(106); }

                    // BlinkWarn is read through Convert.ToBoolean, while GetWriteValues sends it
                    // as "1e0" or "0e0".
                    if (data[111] != null) { loadOperatingModeComponent.BlinkWarn = Convert.ToBoolean(data[111].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(111); }

                    if (data[113] != null) { loadOperatingModeComponent.BlinkWarnGrace = Convert.ToByte(data[113].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(113); }

                    if (data[117] != null) { loadOperatingModeComponent.Restore = Convert.ToByte(data[117].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(117); }

                    if (data[131] != null) { loadOperatingModeComponent.PresetLevel = Convert.ToByte(data[131].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(131); }

                    if (data[133] != null) { loadOperatingModeComponent.TransitionLevel = Convert.ToByte(data[133].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(133); }

                    if (data[135] != null) { loadOperatingModeComponent.TransitionType = Convert.ToByte(data[135].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(135); }

                    if (data[145] != null) { loadOperatingModeComponent.DLHMode = (DeviceTypes.WirelessDaylightingMode)Convert.ToInt32(data[145].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(145); }

                    if (data[146] != null) { loadOperatingModeComponent.DLHMin = Convert.ToInt32(data[146].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(146); }

                    if (data[147] != null) { loadOperatingModeComponent.DLHTarget = Convert.ToInt32(data[147].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(147); }

                    if (data[165] != null) { loadOperatingModeComponent.DLHOverrideMode = (DeviceTypes.DaylightingOverrideModeEnum)(byte)Convert.ToInt32(data[165].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(165); }

                    if (data[166] != null) { loadOperatingModeComponent.DLHOverrideDuration = Convert.ToInt32(data[166].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(166); }

                    if (data[171] != null) { loadOperatingModeComponent.RelayLevelActive = Convert.ToByte(data[171].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(171); }

                    if (data[173] != null) { loadOperatingModeComponent.RelayLevelInactive = Convert.ToByte(data[173].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(173); }

                    if (data[180] != null) { loadOperatingModeComponent.OverrideTimeout = Convert.ToByte(data[180].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(180); }

                    if (data[185] != null) { loadOperatingModeComponent.TempAutoOnSec = Convert.ToByte(data[185].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(185); }

                    if (data[187] != null) { loadOperatingModeComponent.ButtonAutoMode = (DeviceTypes.InputModeEnum)Convert.ToByte(data[187].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(187); }

                    if (data[189] != null) { loadOperatingModeComponent.SensorMode = (DeviceTypes.SensorModeEnum)Convert.ToByte(data[189].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(189); }

                    if (data[191] != null) { loadOperatingModeComponent.RelinquishLevel = Convert.ToByte(data[191].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(191); }

                    if (data[197] != null) { loadOperatingModeComponent.FadeRate = Convert.ToByte(data[197].TryParseExponentialNotation()); }
                    else { nonValidFields.Add(197); }
                }
            }

            // Holds only keys from the branch that ran, at most 23 of them. An empty list means
            // every key of that branch was present, or that Mode skipped the read.
            return nonValidFields;
        }



        /// <summary>
        /// Builds a new dictionary and sets only the 23 keys of the set that IsNormalHours selects,
        /// whatever Mode is. The other set's keys are never set here.
        /// </summary>
        public DataDictionary GetWriteValues()
        {
            DataDictionary data = new DataDictionary();

            if (loadOperatingModeComponent.IsNormalHours)
            {
                // Each value is the number's string form followed by "e0", an exponent of zero, so
                // a DimMax of 80 becomes "80e0".
                data[21] = loadOperatingModeComponent.DimMax + "e0";
                data[22] = loadOperatingModeComponent.DimMin + "e0";
                data[62] = loadOperatingModeComponent.OccupancyTimeout + "e0";
                // Enum properties go through Convert.ToByte to send their underlying number, which
                // throws OverflowException if that number is outside 0 to 255.
                data[64] = Convert.ToByte(loadOperatingModeComponent.SensorMode) + "e0";
                data[80] = Convert.ToByte(loadOperatingModeComponent.DLHMode) + "e0";
                data[82] = loadOperatingModeComponent.DLHMin + "e0";
                data[83] = loadOperatingModeComponent.DLHTarget + "e0";
                data[103] = loadOperatingModeComponent.FadeTime + "e0";
                // Booleans are sent as "1e0" or "0e0" rather than the "True" or "False" that
                // string concatenation would produce.
                data[110] = loadOperatingModeComponent.BlinkWarn ? "1e0" : "0e0";
                data[112] = loadOperatingModeComponent.BlinkWarnGrace + "e0";
                data[116] = loadOperatingModeComponent.Restore + "e0";
                data[130] = loadOperatingModeComponent.PresetLevel + "e0";
                data[132] = loadOperatingModeComponent.TransitionLevel + "e0";
                data[134] = loadOperatingModeComponent.TransitionType + "e0";
                data[163] = Convert.ToByte(loadOperatingModeComponent.DLHOverrideMode) + "e0";
                data[164] = loadOperatingModeComponent.DLHOverrideDuration + "e0";
                data[172] = loadOperatingModeComponent.RelayLevelActive + "e0";
                data[174] = loadOperatingModeComponent.RelayLevelInactive + "e0";
                data[179] = loadOperatingModeComponent.OverrideTimeout + "e0";
                data[184] = loadOperatingModeComponent.TempAutoOnSec + "e0";
                data[186] = Convert.ToByte(loadOperatingModeComponent.ButtonAutoMode) + "e0";
                data[190] = loadOperatingModeComponent.RelinquishLevel + "e0";
                data[196] = loadOperatingModeComponent.FadeRate + "e0";
            }
            else
            {
                // Same 23 properties as the other branch, under the second key set. A property
                // added to either branch needs its paired key here and in SetReadValues.
                data[63] = loadOperatingModeComponent.OccupancyTimeout + "e0";
                data[104] = loadOperatingModeComponent.FadeTime + "e0";
                data[105] = loadOperatingModeComponent.DimMax + "e0";
                data[106] = loadOperatingModeComponent.DimMin + "e0";
                data[111] = loadOperatingModeComponent.BlinkWarn ? "1e0" : "0e0";
                data[113] = loadOperatingModeComponent.BlinkWarnGrace + "e0";
                data[117] = loadOperatingModeComponent.Restore + "e0";
                data[131] = loadOperatingModeComponent.PresetLevel + "e0";
                data[133] = loadOperatingModeComponent.TransitionLevel + "e0";
                data[135] = loadOperatingModeComponent.TransitionType + "e0";
                data[145] = Convert.ToByte(loadOperatingModeComponent.DLHMode) + "e0";
                data[146] = loadOperatingModeComponent.DLHMin + "e0";
                data[147] = loadOperatingModeComponent.DLHTarget + "e0";
                data[165] = Convert.ToByte(loadOperatingModeComponent.DLHOverrideMode) + "e0";
                data[166] = loadOperatingModeComponent.DLHOverrideDuration + "e0";
                data[171] = loadOperatingModeComponent.RelayLevelActive + "e0";
                data[173] = loadOperatingModeComponent.RelayLevelInactive + "e0";
                data[180] = loadOperatingModeComponent.OverrideTimeout + "e0";
                data[185] = loadOperatingModeComponent.TempAutoOnSec + "e0";
                data[187] = Convert.ToByte(loadOperatingModeComponent.ButtonAutoMode) + "e0";
                data[189] = Convert.ToByte(loadOperatingModeComponent.SensorMode) + "e0";
                data[191] = loadOperatingModeComponent.RelinquishLevel + "e0";
                data[197] = loadOperatingModeComponent.FadeRate + "e0";
            }
            // A new dictionary is built on each call; this object keeps no reference to it.
            return data;
        }
    }
}
