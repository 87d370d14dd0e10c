/*
 * Packs a shading IRB action into row.var_1 using the same positions as SetManualIRB for level
 * (bits 0-7), participant mask (bits 16-47), priority (bits 56-59) and load window (bit 61). Load
 * IDs are offset by 32 × HighLoadMask on their way into and out of the mask. HalfIrbLoadMask
 * converts the mask to and from a comma-separated list. Changing the window clears the mask and
 * raises HighLoadMaskChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace GARRIVAN.DeviceTypes.ActionFunctions;

public class SetManualIRBShading : FunctionalDefinition, LoadMaskDefinition, LoadSelection
{
    private const int HighLoadMaskOffset = 61;
    public event EventHandler? HighLoadMaskChanged;

    /// <summary>
    /// Four 64-bit words, 32 bytes.
    /// </summary>
    [Browsable(false)] public int Size => sizeof(ulong) * 4;

    [Display(Name = "Level", Order = 3)]
    [Description("The level the load will go to")]
    public ulong Level
    {
        get => (row.var_1 & 0xFF);
        set
        {
            row.var_1 = (row.var_1 & ~(0xFFUL)) | value;
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Display(Name = "Level Value", Order = 4)]
    public ulong FLevel
    {
        get => Level;
        set => Level = value;
    }

    [Display(Name = "Participant Loads", Order = 7)]
    [Description("The hybrid loads to ramp")]
    public string HalfIrbLoadMask
    {
        get
        {
            IEnumerable<byte> loadIds = GetSelectedLoads();
            // Shows "None Selected" when no mask bit is set.
            return !loadIds.Any()
                ? "None Selected"
                : string.Join(",", loadIds);
        }
        set
        {
            var loadIds = new List<byte>();
            // Drops blank, non-numeric and over-255 entries before the mask is rebuilt.
            loadIds.AddRange(value.Split(',')
                .Where(x => !string.IsNullOrWhiteSpace(x) && byte.TryParse(x, out _))
                .Select(x => byte.Parse(x)));
            SetSelectedLoads(loadIds);
        }
    }

    [Display(Name = "Load Range Selection", Order = 20)]
    [Description("The load ID range to choose from")]
    public ulong HighLoadMask
    {
        get => (row.var_1 >> HighLoadMaskOffset) & 0x1;
        set
        {
            row.var_1 = (row.var_1 & ~(0x1UL << HighLoadMaskOffset)) | (value << HighLoadMaskOffset);
            row.saved = row.RowModifiedSavedValue;
            // Clears mask bits from the old window before listeners run.
            SetSelectedLoads(new List<byte>());
            HighLoadMaskChanged?.Invoke(this, new EventArgs());
        }
    }
    
    [Browsable(false)]
    [Display(Name = "Priority", Order = 9)]
    [Description("The IRB Priority")]
    public ulong Priority
    {
        // Stored one lower than read, so four bits give 1-16. Writing 0 wraps to a stored 15,
        // which reads as 16.
        get => ((row.var_1 >> 56) & 0xF) + 1;
        set
        {
            row.var_1 = (row.var_1 & ~((ulong) 0xF << 56)) | (((value - 1) & 0xF) << 56);
            row.saved = row.RowModifiedSavedValue;
        }
    }

    public IEnumerable<byte> GetSelectedLoads()
    {
        List<byte> selectedLoads = new();
        var loadMask = (row.var_1 >> 16) & UInt32.MaxValue;

        if (loadMask == 0)
        {
            return selectedLoads;
        }

        for (var i = 0; i < sizeof(UInt32) * 8; i++)
        {
            var check = loadMask >> i;
            // Bit i maps to load i + 32 × window; for example, bit 2 in window 1 is load 34.
            var overallValue = i + (int)(32 * HighLoadMask);
            if ((check | 0x01) == check)
            {
                selectedLoads.Add((byte)overallValue);
            }
        }

        return selectedLoads;
    }

    public void SetSelectedLoads(IEnumerable<byte> selectedLoads)
    {
        var loadMask = 0UL;
        foreach (var id in selectedLoads)
        {
            loadMask |= 1UL << id;
        }

        // Only IDs in the current window survive the shift and the 32-bit cut.
        row.var_1 = (row.var_1 & ~((ulong)UInt32.MaxValue << 16)) | ((loadMask >> (int)(HighLoadMask * 32) & (ulong)UInt32.MaxValue) << 16);
        row.saved = row.RowModifiedSavedValue;
    }

    public bool IsLoadSelected(byte loadId)
    {
        var loadMask = (row.var_1 >> 16) & UInt32.MaxValue;

        if (loadMask == 0)
        {
            return false;
        }

        // The subtraction happens before the shift, turning loadId back into a bit offset within
        // the window.
        var check = loadMask >> loadId - (32 * (int)HighLoadMask);
        return (check | 0x01) == check;
    }

    public override void SetDefaultValues()
    {
        // Zeroing the word clears every field at once without raising HighLoadMaskChanged.
        // Priority 8 is then stored as 7.
        row.var_1 = 0;
        Priority = 8;
    }

    public IEnumerable<object> GetAvailableLoads()
    {
        return row.GetAvailableLoads(this);
    }

    public override string ToDescription()
    {
        return
            $"Level: {Level}, Load Range: {(HighLoadMask == 0 ? "0-31" : "32-63")}";
    }
}
