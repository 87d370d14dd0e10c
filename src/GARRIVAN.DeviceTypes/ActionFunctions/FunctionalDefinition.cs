/*
 * Stores the settings of one action row as bit fields packed into the single 64-bit word
 * `row.var_1` of an attached ActionRowAdapter. Each FunctionalDefinition subclass gives a
 * different layout of that word as typed properties, with Display and Description attributes for a
 * property grid. Getters shift and mask the word, and most setters clear their bits, OR in the new
 * value and then set `row.saved` to `row.RowModifiedSavedValue`. A row must be attached through
 * SetFunctionRow before any member is used, because every accessor reads `row`. The load-mask
 * types keep 16 load bits at 32-47 and a load-range selector in the top byte.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace GARRIVAN.DeviceTypes.ActionFunctions
{
    /// <summary>
    /// Layout of var_1: bits 0-31 hold the IRB address, bits 32-47 a 16-load mask, bits 48-55 the
    /// level, and the top byte the load range, with single-bit flags read at bits 57, 58, 59 and
    /// 60.
    /// </summary>
    public class MotionIrbFunctionalDefinition : FunctionalDefinition, LoadMaskDefinition
    {
        /// <summary>
        /// Raised only from the HighLoadMask setter, after the new value is written and the row is
        /// marked as changed, so handlers read the updated value.
        /// </summary>
        public event EventHandler HighLoadMaskChanged;

        /// <summary>
        /// The number of loads one 16-bit mask window covers; Browsable(false) keeps it out of the
        /// property grid.
        /// </summary>
        [Browsable(false)]
        public int Size { get { return 16; } /* bits */ }

        [Display(Name = "Irb Mac Address", Order = 2)]
        [Description("Mac of source Device")]
        public UInt64 IrbMacAddress
        {
            get
            {
                return row.var_1 & 0x00000000ffffffff;
            }

            set
            {
                // Clears the low 32 bits and then ORs in the new value, so the mask, level and
                // range fields above stay as they were.
                row.var_1 &= 0xffffffff00000000;
                row.var_1 |= value;

                // Flags the row as changed; most setters in this file end with this same
                // assignment.
                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Irb Load Mask", Order = 3)]
        [Description("Load Mask")]
        public UInt64 IrbLoadMask
        {
            get
            {
                return (row.var_1 >> 32) & (UInt64)0x000000000000ffff;
            }

            set
            {
                // Replaces bits 32-47 only; for example, a value of 0x5 sets bits 32 and 34 and
                // selects the first and third loads of the current range.
                row.var_1 = (row.var_1 & 0xffff0000ffffffff) | (value << 32);

                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Level", Order = 4)]
        [Description("Level on Motion detected")]
        public UInt64 Level
        {
            get
            {
                return (row.var_1 >> 48) & 0x00000000000000ff;
            }

            set
            {
                row.var_1 = row.var_1 & 0xff00ffffffffffff | value << 48;

                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "High Load Mask", Order = 4)]
        [Description("Mask of Load selection")]
        public UInt64 HighLoadMask
        {
            get
            {
                return (row.var_1 >> 56) & (UInt64)0x00000000000000ff;
            }

            set
            {
                // Writes the range, marks the row, and only then raises HighLoadMaskChanged, so
                // listeners never see the old range.
                row.var_1 = (row.var_1 & 0x00ffffffffffffff) | (value << 56);
                row.saved = row.RowModifiedSavedValue;
                HighLoadMaskChanged?.Invoke(this, new EventArgs());
            }
        }

        [Display(Name = "Level Override", Order = 5)]
        [Description("Override level with Action")]
        public UInt64 LevelOverride
        {
            get
            {
                return (row.var_1 >> 57) & (UInt64)0x0000000000000001;
            }

            set
            {
                // Only the lowest bit of value is kept, and the mask clears bit 57 before it is
                // written.
                row.var_1 = row.var_1 & 0xfdffffffffffffff | (value & 0x0000000000000001) << 57;

                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Source Mode", Order = 6)]
        [Description("Motion source Override")]
        public UInt64 SourceMode
        {
            get
            {
                return (row.var_1 >> 58) & (UInt64)0x0000000000000001;
            }

            set
            {
                row.var_1 = row.var_1 & 0xfbffffffffffffff | ((value & 1) << 58);

                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Scene Override", Order = 6)]
        [Description("Scene Override Mode")]
        public UInt64 SceneOverride
        {
            get
            {
                return (row.var_1 >> 59) & (UInt64)0x0000000000000001;
            }

            set
            {
                row.var_1 = row.var_1 & 0xf7ffffffffffffff | ((value & 0x0000000000000001) << 59);

                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Command Override", Order = 7)]
        [Description("Command Override Mode")]
        public UInt64 CommandOverride
        {
            get
            {
                return (row.var_1 >> 60) & (UInt64)0x0000000000000001;
            }

            set
            {
                row.var_1 = row.var_1 & 0xefffffffffffffff | ((value & 0x0000000000000001) << 60);

                row.saved = row.RowModifiedSavedValue;
            }
        }

        /// <summary>
        /// Each field is reset through its setter, so the row is marked as changed and
        /// HighLoadMaskChanged fires once.
        /// </summary>
        public override void SetDefaultValues()
        {
            IrbMacAddress = 0;
            IrbLoadMask = 0;
            Level = 0;
            HighLoadMask = 0;
            LevelOverride = 0;
            SourceMode = 0;
            SceneOverride = 0;
            CommandOverride = 0;
        }

        public IEnumerable<object> GetAvailableLoads()
        {
            // Passes this definition to the row, which decides which loads can be offered.
            return row.GetAvailableLoads(this);
        }

        public override string ToDescription()
        {
            string desc = $"Level: {Level}";

            // The range picks a window of 16 loads; for example, 2 appends "Load Range: 32-47",
            // and a value above 3 appends nothing.
            switch (HighLoadMask)
            {
                case 0: desc += ", Load Range: 0-15"; break;
                case 1: desc += ", Load Range: 16-31"; break;
                case 2: desc += ", Load Range: 32-47"; break;
                case 3: desc += ", Load Range: 48-63"; break;
            }

            return desc;
        }
    }

    /// <summary>
    /// Layout of var_1: bits 0-7 hold the timeout in minutes, bits 8-15 the blink warning, and bits
    /// 16-63 the occupancy sensor address; TMinutes and BWarn read and write the same bits under
    /// second labels.
    /// </summary>
    [Browsable(false)]
    public class MotionUpdateFunctionalDefinition : FunctionalDefinition
    {
        [Display(Name = "Timeout Minutes", Order = 3)]
        [Description("Occupancy timeout")]
        public UInt64 TimeoutMinutes
        {
            get
            {
                return row.var_1 & 0x00000000000000ff;
            }

            set
            {
                // Only the low 8 bits of value are stored; for example, 300 becomes 300 & 0xff =
                // 44.
                row.var_1 &= 0xffffffffffffff00;
                row.var_1 |= (value & 0x00000000000000ff);

                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Timeout", Order = 4)]
        [Description("")]
        public UInt64 TMinutes { get { return TimeoutMinutes; } set { TimeoutMinutes = value; } }

        [Display(Name = "Blink Warning", Order = 5)]
        [Description("Blink Warn")]
        public UInt64 BlinkWarn
        {
            get
            {
                return (row.var_1 >> 8) & 0x00000000000000ff;
            }

            set
            {
                row.var_1 &= 0xffffffffffff00ff;
                row.var_1 |= (value & 0x00000000000000ff) << 8;

                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Warn Time", Order = 6)]
        [Description("Blink warn time")]
        public UInt64 BWarn { get { return BlinkWarn; } set { BlinkWarn = value; } }

        [Display(Name = "Occupancy Sensor", Order = 2)]
        [Description("A wireless occupancy sensor to trigger occupancy events")]
        public UInt64 OccupancySensor
        {
            get
            {
                return (row.var_1 >> 16) & 0x0000ffffffffffffL;
            }

            set
            {
                // Keeps the low 16 bits (timeout and blink warning) and puts value above them; any
                // bits of value above bit 47 are shifted out of the word.
                row.var_1 = row.var_1 & 0x000000000000ffff | (value << 16);

                row.saved = row.RowModifiedSavedValue;
            }
        }

        public override void SetDefaultValues()
        {
            // The timeout defaults to 20 minutes, and the other two fields default to zero.
            TimeoutMinutes = 20;
            BlinkWarn = 0;
            OccupancySensor = 0;
        }

        public override string ToDescription()
        {
            return $"Timeout Minutes: {TimeoutMinutes}, " +
                       $"Blink Warning: {BlinkWarn}";
        }
    }

    /// <summary>
    /// Layout of var_1: bits 0-31 hold the sensor, bits 32-47 the load mask for the selected
    /// window, bits 48-55 the target level, and bits 56-57 the load range 0-3. The range selects
    /// which 16 of loads 0-63 the mask bits refer to.
    /// </summary>
    public class OccupancyIrbFunctionalDefinition : FunctionalDefinition, LoadMaskDefinition, LoadSelection
    {
        public event EventHandler HighLoadMaskChanged;

        [Browsable(false)]
        public int Size { get { return 16; } /* bits */ }

        [Display(Name = "Sensor", Order = 2)]
        [Description("A wireless occupancy sensor to trigger occupancy events")]
        public UInt64 IrbMacMask
        {
            get
            {
                return row.var_1 & 0x00000000ffffffff;
            }

            set
            {
                // The setter keeps only the low 20 bits of value and ORs this fixed constant over
                // them.
                UInt64 irbDeviceType = 0x000000000d400000;

                row.var_1 &= 0xffffffff00000000;
                row.var_1 |= (value & 0x00000000000fffff | irbDeviceType);

                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Loads", Order = 3)]
        [Description("Loads to participate in occupancy")]
        public string QuarterIrbLoadMask
        {
            get
            {
                // Load ids are absolute; for example, range 1 with mask bits 0 and 2 set gives
                // "16,18", and an empty mask gives "None Selected".
                IEnumerable<byte> loads = GetSelectedLoads();

                if (loads.Any() == false)
                    return "None Selected";

                return string.Join(",", loads);
            }

            set
            {
                List<byte> loads = new List<byte>();

                // Blank entries and entries that are not 0-255 are dropped without error;
                // byte.TryParse accepts surrounding spaces, so "16, 18,x" yields 16 and 18. A null
                // string throws at Split.
                loads.AddRange(value.Split(',').Where(x => string.IsNullOrWhiteSpace(x) == false && byte.TryParse(x, out byte result)).Select(x => byte.Parse(x)));

                SetSelectedLoads(loads);
            }
        }

        [Display(Name = "Reserved Values", Order = 4)]
        [Description("The transistion presets for device")]
        public UInt64 OccupancyIRBReservedValues
        {
            get
            {
                // Returns Level when it is above 100 and otherwise 1; for example, 240 gives 240
                // and 50 gives 1. Writing this property sets Level, which means the target-level
                // bits.
                if (Level > 100)
                    return Level;

                return 1;
            }

            set
            {
                Level = value;
            }
        }

        [Display(Name = "Target Level", Order = 5)]
        [Description("Occupied target level")]
        public UInt64 TargetLevel
        {
            get
            {
                return (row.var_1 >> 48) & 0x00000000000000ff;
            }

            set
            {
                // Only the low 8 bits of value go into bits 48-55.
                row.var_1 = row.var_1 & 0xff00ffffffffffff | ((value & 0x00000000000000ff) << 48);

                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Level", Order = 6)]
        [Description("Occupied target level")]
        public UInt64 Level { get { return TargetLevel; } set { TargetLevel = value; } }

        [Display(Name = "Load Range", Order = 7)]
        [Description("Irb Loads to apply Occupancy")]
        public UInt64 HighLoadMask
        {
            get
            {
                // Only bits 56-57 are read, so the range is always 0-3.
                return (row.var_1 >> 56) & 0x0000000000000003;
            }

            set
            {
                row.var_1 = (row.var_1 & 0xfcffffffffffffff) | (value << 56);
                row.saved = row.RowModifiedSavedValue;

                // The stored mask bits are relative to the range, so they are cleared when the
                // range changes; otherwise they would name loads in the new window. The event
                // fires after the clear.
                SetSelectedLoads(new List<byte>());
                HighLoadMaskChanged?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Walks the Size (16) mask bits. Each set bit i becomes load i + 16 × range; for example,
        /// mask 0x5 with range 2 gives loads 32 and 34. The `(testVal | 1) == testVal` test checks
        /// the lowest bit after the shift.
        /// </summary>
        public IEnumerable<byte> GetSelectedLoads()
        {
            List<byte> loads = new List<byte>();
            UInt64 loadMask = (row.var_1 >> 32) & 0x000000000000ffff;

            for (int i = 0; i < Size; i++)
            {
                if (loadMask != 0)
                {
                    UInt64 testVal = loadMask >> i;

                    int load = i + 16 * (int)HighLoadMask;

                    if ((testVal | 0x01) == testVal)
                        loads.Add((byte)load);
                }
            }

            return loads;
        }

        /// <summary>
        /// Builds a 64-bit mask from absolute load ids and keeps only the 16 bits of the current
        /// range; for example, loads {16,18} with range 1 give 0x50000, which is shifted down to
        /// 0x5 and stored at bit 32. Ids outside the window are dropped.
        /// </summary>
        public void SetSelectedLoads(IEnumerable<byte> selectedLoads)
        {
            UInt64 loads = 0;
            foreach (var load in selectedLoads)
                loads |= ((UInt64)0x01) << load;

            var lowLoadMask = (loads >> (int)(HighLoadMask * 16)) & 0x000000000000ffff;
            UInt64 newMask = row.var_1 & 0xffff0000ffffffff;
            row.var_1 = newMask | (lowLoadMask << 32);
            row.saved = row.RowModifiedSavedValue;
        }

        public bool IsLoadSelected(byte loadId)
        {
            UInt64 loadMask = (row.var_1 >> 32) & 0x000000000000ffff;

            if (loadMask == 0)
                return false;

            // Converts the absolute id to a bit index within the window; for example, load 18 with
            // range 1 tests bit 2.
            UInt64 testVal = loadMask >> (loadId - (16 * (int)HighLoadMask));

            return ((testVal | 0x01) == testVal);
        }

        public override void SetDefaultValues()
        {
            IrbMacMask = 0;
            // Setting an empty string clears the load mask. TargetLevel and Level write the same
            // bits, and HighLoadMask = 0 clears the mask again and raises HighLoadMaskChanged.
            QuarterIrbLoadMask = "";
            TargetLevel = 240;
            Level = 240;
            HighLoadMask = 0;
        }

        public IEnumerable<object> GetAvailableLoads()
        {
            return row.GetAvailableLoads(this);
        }

        public override string ToDescription()
        {
            // TargetLevel is narrowed to a byte and shown as its OperatingModeEnum description; a
            // value that the enum does not define gives an empty string.
            string desc = "Target Level: " + ((OperatingModeEnum)(byte)TargetLevel).ToDescription();

            switch (HighLoadMask)
            {
                case 0: desc += ", Load Range: 0-15"; break;
                case 1: desc += ", Load Range: 16-31"; break;
                case 2: desc += ", Load Range: 32-47"; break;
                case 3: desc += ", Load Range: 48-63"; break;
            }

            return desc;
        }
    }

    [Browsable(false)]
    public class GroupMotionUpdateFunctionalDefinition : FunctionalDefinition
    {
        /// <summary>
        /// Reads and writes the row's own FlagMask, not var_1.
        /// </summary>
        public UInt32 FlagMask { get { return row.FlagMask; } set { row.FlagMask = value; } }

        [Display(Name = "Action Group", Order = 3)]
        [Description("Action Group")]
        public UInt64 ActionGroup
        {
            get
            {
                // Masking to 16 bits and shifting by 14 leaves bits 14-15, the same bits LOAD_MASK
                // covers, so the result is 0-3.
                return (row.var_1 & 0x000000000000ffff) >> 14;
            }

            set
            {
                // The whole low 16 bits are cleared, not only bits 14-15, so bits 0-13 end up
                // zero.
                row.var_1 &= 0xffffffffffff0000;
                row.var_1 |= (value & 0x0000000000000003) << 14;
            }
        }

        public override string ToDescription()
        {
            // Any group other than 0 is described as the secondary group.
            if (ActionGroup != 0)
            {
                return "Secondary Group";
            }

            return "Primary Group";
        }
    }

    /// <summary>
    /// Bits 16-63 of var_1 hold the daylighting sensor, and writing keeps the low 16 bits, as
    /// SetTriggerDeviceMac does.
    /// </summary>
    public class LightUpdateFunctionalDefinition : FunctionalDefinition
    {
        [Display(Name = "Daylighting Sensor", Order = 2)]
        [Description("A wireless daylighting sensor")]
        public UInt64 DaylightingSensor
        {
            get
            {
                return (row.var_1 >> 16) & 0x0000ffffffffffff;
            }

            set
            {
                row.var_1 = row.var_1 & 0x000000000000ffff | (value << 16);

                row.saved = row.RowModifiedSavedValue;
            }
        }

        public override string ToDescription()
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// The base type that binds a definition to its row and supplies shared bit helpers. Name,
    /// Route, Equals and GetHashCode all go through the attached row.
    /// </summary>
    public abstract class FunctionalDefinition
    {
        /// <summary>
        /// Covers bits 14-15 of var_1, the two-bit load id that SetLoadID writes.
        /// </summary>
        protected const UInt64 LOAD_MASK = ((UInt64)3 << 14);

        [Browsable(false)]
        public ActionRowAdapter row { get; set; }

        [Display(Name = "Device Name", Order = 0)]
        public virtual string Name { get { return row.DeviceName; } }

        [Display(Name = "Device Route", Order = 1)]
        public virtual string Route { get { return row.DeviceRoute; } }

        /// <summary>
        /// Returns this so that creating a definition and attaching its row can be chained in one
        /// expression.
        /// </summary>
        public FunctionalDefinition SetFunctionRow(ActionRowAdapter row)
        {
            this.row = row;
            return this;
        }

        public virtual void SetLoadID(UInt64 v)
        {
            // Clears bits 14-15 and ORs in v << 14; for example, v = 2 gives 0x8000.
            // RampStopFunctionalDefinition overrides this to use the low byte instead.
            row.var_1 = ((row.var_1 & (~(ActionFunctions.FunctionalDefinition.LOAD_MASK))) | (v << 14));
            row.saved = row.RowModifiedSavedValue;
        }

        public virtual void SetDefaultValues()
        {
        }

        public virtual string GetLoadLevelDisplay()
        {
            // Returns null unless a subclass overrides it.
            return null;
        }

        public void SetTriggerDeviceMac(ulong value)
        {
            // Keeps the low 16 bits and puts the device address in bits 16-63.
            row.var_1 = row.var_1 & 0x000000000000ffff | (value << 16);
            row.saved = row.RowModifiedSavedValue;
        }

        public abstract string ToDescription();


        public override bool Equals(object obj)
        {
            var definition = obj as FunctionalDefinition;

            // Two definitions are equal when their rows are equal, whatever their subclass, and
            // GetHashCode follows the row to match.
            return definition != null && definition.row.Equals(this.row);
        }

        public override int GetHashCode()
        {
            return row.GetHashCode();
        }
    }

    public class EmptyDefinition : FunctionalDefinition
    {
        public override string ToDescription()
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// The whole of var_1 is the link id.
    /// </summary>
    public class CoapSendAction : FunctionalDefinition
    {
        [Display(Name = "Link ID", Order = 2)]
        public UInt64 LinkId { get { return row.var_1; } set { row.var_1 = value; row.saved = row.RowModifiedSavedValue; } }

        public override string ToDescription()
        {
            return $"LinkId: {LinkId}";
        }
    }

    /// <summary>
    /// Layout of var_1: bits 0-15 hold the link id and bits 16-63 the device address.
    /// </summary>
    public class MacActionDefinition : FunctionalDefinition
    {
        [Display(Name = "Link ID", Order = 2)]
        public UInt64 LinkId
        {
            get
            {
                return row.var_1 & 0x000000000000ffff;
            }

            set
            {
                row.var_1 = (row.var_1 & 0xffffffffffff0000) | (value & 0x000000000000ffff);

                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Device Mac", Order = 3)]
        public UInt64 DeviceMac { get { return row.var_1 >> 16; } set { row.var_1 = row.var_1 & 0x000000000000ffff | value << 16; row.saved = row.RowModifiedSavedValue; } }

        public override void SetDefaultValues()
        {
            DeviceMac = 00;
            LinkId = 0;
        }

        public override string ToDescription()
        {
            return $"Link Id: {LinkId}";
        }
    }
    /// <summary>
    /// Adds a priority and an override flag to the SetAutoDuty layout, both in bits from 16 up of
    /// var_1.
    /// </summary>
    public class PriorityDim : SetAutoDuty
    {
        const int OverrideLocation = 20;
        const UInt64 OverrideMask = (UInt64)1;

        const int PriorityLocation = 16;
        const UInt64 PriorityMask = (UInt64)31;

        [Display(Name = "Priority", Order = 8)]
        [Description("The priority the level will be set on.")]
        public UInt64 Priority
        {
            get
            {
                // The priority is stored minus one in five bits and read back plus one, so the
                // stored values 0-31 show as 1-32.
                return ((row.var_1 >> PriorityLocation) & PriorityMask) + 1; 
            }

            set
            {
                // For example, Priority 8 stores (8 - 1) & 31 = 7 in bits 16-20.
                row.var_1 = row.var_1 & (0xffffffffffe0ffff) | (((value - 1) & PriorityMask) << PriorityLocation);
                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Override", Order = 9)]
        [Description("Overrides all existing set priorities until the next command.")]
        private bool IsPriorityOverride
        {
            get
            {
                // True when the bit at OverrideLocation is set.
                return ((row.var_1 >> OverrideLocation) & 1) == 1 ? true : false;
            }

            set
            {
                row.var_1 = row.var_1 & (0xffffffffffefffff) | (value == true ? (UInt64)1 << OverrideLocation : 0);
            }
        }

        public override void SetDefaultValues()
        {
            TargetLevel = 0;
            FadeTime = 0;
            // Sets a default priority of 8 (stored as 7) and also clears the row's Flag and
            // FlagMask.
            Priority = 8;
            row.FlagMask = 0;
            row.Flag = 0;
        }

        public override string ToDescription()
        {
            // The priority is shown as "Override" when the flag is set; otherwise it is the
            // PriorityLevelEnum description, which is empty for a value that enum does not define.
            return $"Target Level: {TargetLevel}, " +
                   $"Fade Time: {FadeTime}, " +
                   $"Priority: {(IsPriorityOverride ? "Override" : ((PriorityLevelEnum)(byte)Priority).ToDescription())}";
        }
    }

    /// <summary>
    /// Layout of var_1: bits 0-7 hold the target level and bits 8-13 the fade time; TLevel is a
    /// second label for the same byte.
    /// </summary>
    public class RampDownFunctionalDefinition : FunctionalDefinition
    {
        const UInt64 VAL_MASK = ((UInt64)255);
        const UInt64 FADE_MASK = ((UInt64)63);
        const int FADE_LOCATION = 8;

        [Display(Name = "Target Level", Order = 2)]
        [Description("The level the load will go to")]
        public UInt64 TargetLevel
        {
            get
            {
                return (row.var_1 & VAL_MASK);
            }

            set
            {
                row.var_1 = (row.var_1 & (~VAL_MASK)) | value;
                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Level", Order = 3)]
        public UInt64 TLevel { get { return TargetLevel; } set { TargetLevel = value; } }

        [Display(Name = "Fade Time", Order = 5)]
        [Description("The time that elapses while a load attempts to reach the defined level")]
        public UInt64 FadeTime
        {
            get
            {
                return ((row.var_1 >> FADE_LOCATION) & FADE_MASK);
            }

            set
            {
                // Clears the six fade bits at FADE_LOCATION before ORing in the shifted value.
                row.var_1 = (row.var_1 & (~(FADE_MASK << FADE_LOCATION))) | (value << FADE_LOCATION);
                row.saved = row.RowModifiedSavedValue;
            }
        }

        public override string ToDescription()
        {
            return string.Empty;
        }
    }

    public class RampStopFunctionalDefinition : FunctionalDefinition
    {
        const UInt64 VAL_MASK = ((UInt64)255);

        /// <summary>
        /// Writes the load id into the low byte rather than into bits 14-15 as the base SetLoadID
        /// does.
        /// </summary>
        public override void SetLoadID(ulong loadId)
        {
            row.var_1 = (row.var_1 & ~VAL_MASK) | loadId;
            row.saved = row.RowModifiedSavedValue;
        }

        public override string ToDescription()
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Uses the same layout as RampDownFunctionalDefinition: bits 0-7 hold the target level and
    /// bits 8-13 the fade time.
    /// </summary>
    public class RampUpFunctionalDefinition : FunctionalDefinition
    {
        const UInt64 VAL_MASK = ((UInt64)255);
        const UInt64 FADE_MASK = ((UInt64)63);
        const int FADE_LOCATION = 8;

        [Display(Name = "Target Level", Order = 2)]
        [Description("The level the load will go to")]
        public UInt64 TargetLevel
        {
            get
            {
                return (row.var_1 & VAL_MASK);
            }

            set
            {
                row.var_1 = (row.var_1 & (~VAL_MASK)) | value;
                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Level", Order = 3)]
        public UInt64 TLevel { get { return TargetLevel; } set { TargetLevel = value; } }

        [Display(Name = "Fade Time", Order = 5)]
        [Description("The time that elapses while a load attempts to reach the defined level")]
        public UInt64 FadeTime
        {
            get
            {
                return ((row.var_1 >> FADE_LOCATION) & FADE_MASK);
            }

            set
            {
                row.var_1 = (row.var_1 & (~(FADE_MASK << FADE_LOCATION))) | (value << FADE_LOCATION);
                row.saved = row.RowModifiedSavedValue;
            }
        }

        public override string ToDescription()
        {
            return string.Empty;
        }
    }
}
