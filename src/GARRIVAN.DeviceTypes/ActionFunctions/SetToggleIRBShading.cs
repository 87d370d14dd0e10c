/*
 * Edits a shading toggle action packed into row.var_1. Bits 0-7 hold a Level code and 8-15 a fade
 * byte. Bits 16-47 hold a 32-bit load mask, read relative to the range bit 61. Bits 56-59 hold the
 * priority minus one and bit 62 the fade-rate flag. Load IDs convert between absolute numbers and
 * mask bits by adding or subtracting 32 times HighLoadMask. Changing the range therefore clears
 * the mask and raises HighLoadMaskChanged. SetDefaultValues zeroes the word before setting the
 * flag, priority and Level.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace GARRIVAN.DeviceTypes.ActionFunctions
{
    public class SetToggleIRBShading : FunctionalDefinition, LoadMaskDefinition, LoadSelection
    {
        [Browsable(false)]
        public int Size => 32;

        [Browsable(false)]
        public ulong Level
        {
            // Constant code written into the low byte by SetDefaultValues; it has no setter.
            get { return 234; }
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
                // Mask bits are offsets within the old range, so they are cleared; kept, bit 3
                // would mean load 35 after switching to range 1.
                SetSelectedLoads(new List<byte>());
                HighLoadMaskChanged?.Invoke(this, new EventArgs());
            }
        }
        public event EventHandler HighLoadMaskChanged;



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

        [Display(Name = "Fade Value", Order = 7)]
        [Description("The time that elapses while a load attempts to reach the defined level")]
        public ulong Fade
        {
            // One byte at bits 8-15; the setter expects 0-255.
            get { return (row.var_1 >> 8) & 0xFF; }
            set
            {
                row.var_1 = (row.var_1 & ~(0xFFUL << 8)) | (value << 8);
                row.saved = row.RowModifiedSavedValue;
            }
        }



        [Browsable(false)]
        [Display(Name = "Use Fade Rate", Order = 21)]
        [Description("Use the loads fade rate")]
        public bool UseFadeRate
        {
            // Bit 62, hidden from the editor; SetDefaultValues sets it.
            get { return ((row.var_1 >> 62) & 0x1) == 0x1; }
            set
            {
                row.var_1 = (row.var_1 & ~(0x1UL << 62)) | ((value ? 0x1UL : 0UL) << 62);
                row.saved = row.RowModifiedSavedValue;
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
                    if ((sMask | 0x1) == sMask)
                    {
                        loads.Add((byte)loadId);
                    }
                }
            }

            return loads;
        }

        /// <summary>
        /// Builds a 64-bit mask from absolute IDs, then shifts by the range base before the 32-bit
        /// cut; with range 1 and loads {5, 33}, load 33 becomes bit 1 and load 5 is dropped.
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
        /// returns false.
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
        [Display(Name = "Priority", Order = 9)]
        [Description("The IRB Priority")]
        public ulong Priority
        {
            // Hidden but still stored as value minus one in four bits, so it reads 1-16.
            get { return ((row.var_1 >> 56) & 0xF) + 1; }
            set
            {
                row.var_1 = (row.var_1 & ~(0xFUL << 56)) | (((value - 1UL) & 0xFUL) << 56);
                row.saved = row.RowModifiedSavedValue;
            }
        }


        public override void SetDefaultValues()
        {
            // Zeroing first clears range, mask, fade and every other field at once. It bypasses
            // the HighLoadMask setter, so no HighLoadMaskChanged event is raised here.
            row.var_1 = 0;

            UseFadeRate = true; // This function always uses the fade rate.

            // Stored as 7 in bits 56-59.
            Priority = 8;

            row.var_1 = (row.var_1 & ~(0xFFUL << 0)) | (Level << 0);
        }


        public IEnumerable<object> GetAvailableLoads()
        {

            return row.GetAvailableLoads(this);

        }

        public override string ToDescription()
        {
            // Reports only the active load range.
            return $"Load Range: {((this.HighLoadMask == 0) ? "0-31" : "32-63")}";
        }
    }
}
