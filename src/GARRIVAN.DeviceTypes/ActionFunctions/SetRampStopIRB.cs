/*
 * Packs one action's settings into the 64-bit row.var_1 word and exposes them as editable
 * properties. Bits 0-7 hold a fixed Level code and 8-15 a fade byte. Bits 16-47 hold a 32-bit load
 * mask, read relative to the range bit 61. Bits 48-55 hold the timeout, 56-59 the priority minus
 * one, 60 the override flag and 62 the fade-rate flag. The mask methods add or subtract 32 times
 * HighLoadMask, so changing the range clears the mask. Every setter copies
 * row.RowModifiedSavedValue into row.saved after writing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;


namespace GARRIVAN.DeviceTypes.ActionFunctions
{
    public class SetRampStopIRB : FunctionalDefinition, LoadMaskDefinition, LoadSelection
    {
        [Browsable(false)]
        public int Size => 32;

        [Browsable(false)]
        public ulong Level
        {
            // Constant code that SetDefaultValues writes into the low byte of var_1; it has no
            // setter, so nothing else stores it.
            get { return 237; }
        }

        [Display(Name = "Load Range Selection", Order = 2)]
        [Description("The load ID range to choose from")]
        public ulong HighLoadMask
        {
            get { return (row.var_1 >> 61) & 0x1; }
            // Expects 0 or 1, because the value is shifted to bit 61 without masking; the getter
            // reads back bit 61 alone.
            set
            {
                row.var_1 = (row.var_1 & ~(0x1UL << 61)) | (value << 61);
                row.saved = row.RowModifiedSavedValue;
                // The stored bits are offsets within the old range, so they are cleared; kept, bit
                // 3 would turn from load 3 into load 35 when the range moves from 0 to 1.
                SetSelectedLoads(new List<byte>());
                HighLoadMaskChanged?.Invoke(this, new EventArgs());
            }
        }
        public event EventHandler HighLoadMaskChanged;

        [Browsable(false)]
        public ulong Fade
        {
            // Fixed at 0 and hidden from the editor; only SetDefaultValues copies it into bits
            // 8-15.
            get { return 0; }
        }

        [Browsable(false)]
        public bool UseFadeRate
        {
            // Fixed true and hidden; SetDefaultValues writes it as bit 62 set.
            get { return true; }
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
                // Blank or non-byte entries are dropped silently, so "" or the getter's "None
                // Selected" text clears the mask, while "3, 7,x" yields loads 3 and 7.
                var loads = new List<byte>();
                loads.AddRange(value.Split(',')
                    .Where(x => !string.IsNullOrWhiteSpace(x) && byte.TryParse(x, out var _))
                    .Select(x => byte.Parse(x)));
                SetSelectedLoads(loads);
            }
        }


        /// <summary>
        /// Tests each of the 32 mask bits from low to high and adds 32 in the upper range; with
        /// bits 0 and 2 set and HighLoadMask 1 the result is 32, 34.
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
        /// Builds a 64-bit mask from absolute load IDs, then keeps just the 32 bits of the active
        /// range: with HighLoadMask 1 and loads {5, 33}, load 33 lands on bit 1 of the field and
        /// load 5 is dropped.
        /// </summary>
        public void SetSelectedLoads(IEnumerable<byte> selectedLoads)
        {


            ulong loadSelection = 0;
            foreach (var loadId in selectedLoads)
            {
                loadSelection |= (1UL << loadId);
            }

            // >> binds tighter than &, so the shift to the range happens before the 32-bit cut.
            var loadSel = loadSelection >> ((int)HighLoadMask * 32) & 0xFFFFFFFFUL;
            row.var_1 = (row.var_1 & ~(0xFFFFFFFFUL << 16)) | (loadSel << 16);
            row.saved = row.RowModifiedSavedValue;
        }

        /// <summary>
        /// Expects loadId inside the active range; subtracting the range base gives its bit, so
        /// load 40 in range 1 tests bit 8.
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
            // Eight bits at 48-55; the setter expects 0-255.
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
            // Stored as value minus one in four bits, so readable priorities run 1-16; setting 8
            // stores 7, and setting 0 wraps to 15 and reads back as 16.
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
            // Assigning HighLoadMask raises HighLoadMaskChanged and clears the mask even when the
            // range was already 0.
            HighLoadMask = 0;
            OverrideFlag = false;
            Priority = 8;
            TimeoutMinutes = 0;
            HalfIrbLoadMask = "";

            // The last three writes fill Level, Fade and the fade-rate bit, which have no setters,
            // giving Fade 0 with bit 62 set.
            row.var_1 = (row.var_1 & ~(0xFFUL << 0)) | (Level << 0);
            row.var_1 = (row.var_1 & ~(0xFFUL << 8)) | (Fade << 8);
            row.var_1 = (row.var_1 & ~(0x1UL << 62)) | ((UseFadeRate ? 1UL : 0UL) << 62);
        }


        public IEnumerable<object> GetAvailableLoads()
        {

            return row.GetAvailableLoads(this);

        }

        public override string ToDescription()
        {
            // Reports only the active load range, not the selected loads or priority.
            return $"Load Range: {((this.HighLoadMask == 0) ? "0-31" : "32-63")}";
        }
    }
}
