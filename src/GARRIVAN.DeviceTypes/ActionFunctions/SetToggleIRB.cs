/*
 * Edits one toggle action packed into the 64-bit row.var_1 word. Bits 0-7 hold a fixed Level code
 * and 8-15 a fade byte. Bits 16-47 hold a 32-bit load mask, read relative to the range bit 61.
 * Bits 48-55 hold the timeout, 56-59 the priority minus one, 60 the override flag and 62 the
 * fade-rate flag. FadeType is derived from Fade and UseFadeRate, with Fade values 0 and 255
 * reserved as markers. Its setter adjusts both fields so the getter reads back the chosen type.
 * Changing HighLoadMask clears the load mask and raises HighLoadMaskChanged.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace GARRIVAN.DeviceTypes.ActionFunctions
{
    public class SetToggleIRB : FunctionalDefinition, LoadMaskDefinition, LoadSelection
    {
        [Browsable(false)]
        public int Size => 32;

        [Browsable(false)]
        public ulong Level
        {
            // Constant code that SetDefaultValues writes into the low byte of var_1; it has no
            // setter.
            get { return 233; }
        }

        [Display(Name = "Load Range Selection", Order = 2)]
        [Description("The load ID range to choose from")]
        public ulong HighLoadMask
        {
            get { return (row.var_1 >> 61) & 0x1; }
            set
            {
                // Expects 0 or 1, because the value is shifted to bit 61 without masking.
                row.var_1 = (row.var_1 & ~(0x1UL << 61)) | (value << 61);
                row.saved = row.RowModifiedSavedValue;
                // Mask bits are offsets within the old range, so they are cleared; otherwise bit 3
                // would silently change from load 3 to load 35.
                SetSelectedLoads(new List<byte>());
                HighLoadMaskChanged?.Invoke(this, new EventArgs());
            }
        }
        public event EventHandler HighLoadMaskChanged;

        [Display(Name = "Fade Value", Order = 7)]
        [Description("The time that elapses while a load attempts to reach the defined level")]
        public ulong Fade
        {
            // One byte at bits 8-15; the setter expects 0-255, and 0 and 255 double as the
            // Immediate and UseLoadFadeRate markers read by FadeType.
            get { return (row.var_1 >> 8) & 0xFF; }
            set
            {
                row.var_1 = (row.var_1 & ~(0xFFUL << 8)) | (value << 8);
                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Fade Value", Order = 8)]
        public ulong FTime
        {
            // Second editor entry for the same fade byte, shown under the same display name.
            get { return Fade; }
            set { Fade = value; }
        }

        [Display(Name = "Fade Type", Order = 6)]
        [Description("Sets the fade type")]
        public FadeRateEnum FadeType
        {
            get
            {
                // Fade values are checked before the flag: Fade 0 reads Immediate and 255 reads
                // UseLoadFadeRate whatever bit 62 holds. Only Fade 1-254 lets the flag choose
                // between UseFadeRate and UseFadeTime.
                if (Fade == 0)
                    return FadeRateEnum.Immediate;

                if (Fade == 255)
                    return FadeRateEnum.UseLoadFadeRate;

                if (UseFadeRate)
                    return FadeRateEnum.UseFadeRate;

                return FadeRateEnum.UseFadeTime;
            }
            set
            {
                switch (value)
                {
                    case FadeRateEnum.UseLoadFadeRate:
                        Fade = 255;
                        UseFadeRate = true;
                        break;
                    case FadeRateEnum.UseFadeRate:
                        UseFadeRate = true;
                        // Moves Fade off the reserved 0 and 255 so the getter does not report
                        // Immediate or UseLoadFadeRate; from Fade 255, choosing UseFadeRate sets
                        // Fade 1 and reads back UseFadeRate.
                        if (Fade == 0x00 || Fade == 0xFF) Fade = 1;
                        break;
                    case FadeRateEnum.UseFadeTime:
                        UseFadeRate = false;
                        // Same step with the flag cleared; from Fade 0, choosing UseFadeTime sets
                        // Fade 1 and bit 62 to 0, which reads back UseFadeTime.
                        if (Fade == 0x00 || Fade == 0xFF) Fade = 1;
                        break;
                    case FadeRateEnum.Immediate:
                        // Leaves UseFadeRate unchanged, since Fade 0 alone makes the getter report
                        // Immediate.
                        Fade = 0;
                        break;
                    default:
                        // Any value outside the four named cases resets to Fade 0 with the flag
                        // cleared, which reads back as Immediate.
                        Fade = 0x00;
                        UseFadeRate = false;
                        break;
                }
            }
        }


        /// <summary>
        /// Bit 62, hidden from the editor and normally changed through FadeType.
        /// </summary>
        [Browsable(false)]
        [Display(Name = "Use Fade Rate", Order = 21)]
        [Description("Use the loads fade rate")]
        public bool UseFadeRate
        {
            get { return ((row.var_1 >> 62) & 0x1) == 0x1; }
            set
            {
                row.var_1 = (row.var_1 & ~(0x1UL << 62)) | ((value ? 0x1UL : 0UL) << 62);
                row.saved = row.RowModifiedSavedValue;
            }
        }



        [Display(Name = "Min", Order = 4)]
        public string MinToggle
        {
            // Fixed labels shown in the editor and repeated by ToDescription; nothing stores them
            // in var_1.
            get { return "Relinquish"; }
        }

        [Display(Name = "Max", Order = 5)]
        public string MaxToggle
        {
            get { return "Last Non-Zero"; }
        }


        [Display(Name = "Participant Loads", Order = 3)]
        [Description("The hybrid loads to toggle")]
        public string HalfIrbLoadMask
        {
            get
            {
                var loads = GetSelectedLoads();
                return loads.Any() ? string.Join(",", loads) : "None Selected";
            }
            set
            {
                // Blank or non-byte entries are dropped, so "" or "None Selected" clears the mask;
                // "3, 7,x" selects loads 3 and 7.
                var loads = new List<byte>();
                loads.AddRange(value.Split(',')
                    .Where(x => !string.IsNullOrWhiteSpace(x) && byte.TryParse(x, out var _))
                    .Select(x => byte.Parse(x)));
                SetSelectedLoads(loads);
            }
        }


        /// <summary>
        /// Tests each of the 32 mask bits and adds 32 in the upper range; with bits 0 and 2 set and
        /// HighLoadMask 1 the result is 32, 34.
        /// </summary>
        public IEnumerable<byte> GetSelectedLoads()
        {
            var loads = new List<byte>();
            var loadsInCommand = (row.var_1 >> 16) & 0xFFFFFFFF;


            if (loadsInCommand != 0)
            {
                for (int bit = 0; bit < 32; bit++)
                {
                    var sMask = loadsInCommand >> bit;
                    int loadId = bit + (32 * (int)HighLoadMask);
                    // True only when bit 0 of the shifted mask is set.
                    if ((sMask | 0x1) == sMask)
                    {
                        loads.Add((byte)loadId);
                    }
                }
            }

            return loads;
        }

        /// <summary>
        /// Builds a 64-bit mask from absolute load IDs, then shifts by the range base before the
        /// 32-bit cut (&gt;&gt; binds tighter than &amp;). With HighLoadMask 1 and loads {5, 33},
        /// load 33 becomes bit 1 of the field and load 5 is dropped.
        /// </summary>
        public void SetSelectedLoads(IEnumerable<byte> selectedLoads)
        {


            ulong loadSelection = 0;
            foreach (var loadId in selectedLoads)
            {
                loadSelection |= (1UL << loadId);
            }

            var loadSel = loadSelection >> ((int)HighLoadMask * 32) & 0xFFFFFFFFUL;
            row.var_1 = (row.var_1 & ~(0xFFFFFFFFUL << 16)) | (loadSel << 16);
            row.saved = row.RowModifiedSavedValue;
        }

        /// <summary>
        /// Expects loadId inside the active range; load 40 in range 1 tests bit 8. An empty mask
        /// returns false at once.
        /// </summary>
        public bool IsLoadSelected(byte loadId)
        {
            var loadSelection = (row.var_1 >> 16) & 0xFFFFFFFF;

            if (loadSelection == 0)
            {
                return false;
            }

            var sMask = loadSelection >> (loadId - (32 * (int)HighLoadMask));
            return (sMask | 0x1) == sMask;

        }

        [Browsable(false)]
        [Display(Name = "Timeout Minutes", Order = 7)]
        [Description("The elapsed time before the load turns off")]
        public ulong TimeoutMinutes
        {
            // Eight bits at 48-55, hidden from the editor; the setter expects 0-255.
            get { return (row.var_1 >> 48) & 0xFF; }
            set
            {
                row.var_1 = (row.var_1 & ~(0xFFUL << 48)) | (value << 48);
                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Priority", Order = 9)]
        [Description("The IRB Priority")]
        public ulong Priority
        {
            // Stored as value minus one in four bits, so priorities read 1-16; 8 stores 7, and 0
            // wraps to 15 and reads back as 16.
            get { return ((row.var_1 >> 56) & 0xF) + 1; }
            set
            {
                row.var_1 = (row.var_1 & ~(0xFUL << 56)) | (((value - 1UL) & 0xFUL) << 56);
                row.saved = row.RowModifiedSavedValue;
            }
        }

        [Display(Name = "Override Priority", Order = 10)]
        [Description("The override load priority")]
        public bool OverrideFlag
        {
            get { return ((row.var_1 >> 60) & 0x1) == 0x1; }
            set
            {
                row.var_1 = (row.var_1 & ~(0x1UL << 60)) | ((value ? 0x1UL : 0UL) << 60);
                row.saved = row.RowModifiedSavedValue;
            }
        }

        public override void SetDefaultValues()
        {
            // UseFadeRate false with Fade 0 makes FadeType read Immediate. Assigning HighLoadMask
            // raises HighLoadMaskChanged.
            UseFadeRate = false;
            HighLoadMask = 0;
            OverrideFlag = false;
            Priority = 8;
            TimeoutMinutes = 0;
            HalfIrbLoadMask = "";
            Fade = 0;

            // Level has no setter, so its code is written into the low byte directly.
            row.var_1 = (row.var_1 & ~(0xFFUL << 0)) | (Level << 0);
        }


        public IEnumerable<object> GetAvailableLoads()
        {

            return row.GetAvailableLoads(this);

        }

        public override string ToDescription()
        {
            // Fade Time prints the raw byte, so 0 and 255 appear as numbers rather than as their
            // FadeType meanings.
            return $"Min: {MinToggle}, " +
                   $"Max: {MaxToggle}, " +
                   $"Fade Time: {Fade}, " +
                   $"Load Range: {(this.HighLoadMask == 0 ? "0-31" : "32-63")}";
        }

    }
}
