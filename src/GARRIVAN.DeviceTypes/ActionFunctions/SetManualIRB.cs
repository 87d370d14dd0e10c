/*
 * Packs a manual IRB action into row.var_1. Bits 0-7 hold the level, bits 8-15 the fade, bits
 * 16-47 a 32-load participant mask, bits 48-55 the timeout minutes and bits 56-59 the priority.
 * Bits 60, 61 and 62 are flags for override, load window and fade rate. Load IDs reach the mask
 * through the window bit: 32 × HighLoadMask is added on read and subtracted on write.
 * HalfIrbLoadMask converts between that mask and a comma-separated ID list, and changing the
 * window clears the mask before HighLoadMaskChanged fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace GARRIVAN.DeviceTypes.ActionFunctions;

public class SetManualIRB : FunctionalDefinition, LoadMaskDefinition, LoadSelection
{
    /// <summary>
    /// Bit index of the one-bit load window.
    /// </summary>
    private const int HighLoadMaskOffset = 61;
    public event EventHandler? HighLoadMaskChanged;
    
    /// <summary>
    /// Four 64-bit words, 32 bytes.
    /// </summary>
    [Browsable(false)] public int Size => sizeof(ulong) * 4;
    

    [Display(Name = "Reserved Values", Order = 2)]
    [Description("The transistion presets for device")]
    public ulong ManualIRBReservedValues
    {
        // Returns Level only when it is above 100, otherwise 1; for example, Level 50 reads as 1
        // and Level 200 reads as 200. Writing sets Level directly.
        get => Level > 100 ? Level : 1;
        set => Level = value;
    }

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

    [Display(Name = "Fade Time", Order = 5)]
    [Description("The time that elapses while a load attempts to reach the defined level")]
    public ulong Fade
    {
        get => (row.var_1 >> 8) & 0xFF;
        set
        {
            row.var_1 = (row.var_1 & ~(0xFFUL << 8)) | value << 8;
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Display(Name = "Fade", Order = 6)]
    public ulong FTime
    {
        get => Fade;
        set => Fade = value;
    }

    [Display(Name = "Participant Loads", Order = 7)]
    [Description("The hybrid loads to ramp")]
    public string HalfIrbLoadMask
    {
        get
        {
            IEnumerable<byte> loadIds = GetSelectedLoads();
            // Shows "None Selected" for an empty selection; otherwise the IDs are comma-joined,
            // for example "33,40" in window 1.
            return !loadIds.Any()
                ? "None Selected"
                : string.Join(",", loadIds);
        }
        set
        {
            var loadIds = new List<byte>();
            // Skips blank, non-numeric and over-255 entries, so writing "None Selected" back
            // clears the mask.
            loadIds.AddRange(value.Split(',')
                .Where(x => !string.IsNullOrWhiteSpace(x) && byte.TryParse(x, out _))
                .Select(x => byte.Parse(x)));
            SetSelectedLoads(loadIds);
        }
    }

    [Display(Name = "Timeout Minutes", Order = 7)]
    [Description("The elapsed time before the load turns off")]
    public ulong TimeoutMinutes
    {
        // Bits 48-55 give a range of 0-255 minutes.
        get => (row.var_1 >> 48) & 0xFF;
        set
        {
            row.var_1 = (row.var_1 & ~((ulong) byte.MaxValue << 48)) | (value << 48);
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Display(Name = "Priority", Order = 9)]
    [Description("The IRB Priority")]
    public ulong Priority
    {
        // Priority is stored one lower than shown, giving 1-16 from four bits. Setting it to 0
        // wraps within the four bits to 16.
        get => ((row.var_1 >> 56) & 0xF) + 1;
        set
        {
            // For example, 8 is stored as 7 and 16 as 15, the top of the four bits.
            row.var_1 = (row.var_1 & ~((ulong) 0xF << 56)) | (((value - 1) & 0xF) << 56);
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Display(Name = "Override Priority", Order = 9)]
    [Description("The override load priority")]
    public bool OverrideFlag
    {
        get => ((row.var_1 >> 60) & 0x1) == 1;
        set
        {
            row.var_1 = (row.var_1 & ~(0x1UL << 60)) | (value ? 1UL : 0UL) << 60;
            row.saved = row.RowModifiedSavedValue;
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
            // Mask bits only mean something for the window they were set in, so they are cleared
            // before listeners run.
            SetSelectedLoads(new List<byte>());
            HighLoadMaskChanged?.Invoke(this, new EventArgs());
        }
    }

    [Display(Name = "Use Fade Rate", Order = 21)]
    [Description("Use the loads fade rate")]
    public bool UseFadeRate
    {
        get => ((row.var_1 >> 62) & 0x1) == 1;
        set
        {
            row.var_1 = (row.var_1 & ~(0x1UL << 62)) | (value ? 1UL : 0UL) << 62;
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

        // Loops over all 32 mask bits, and bit i becomes load i + 32 × window; for example, bit 5
        // in window 1 is load 37.
        for (var i = 0; i < sizeof(UInt32) * 8; i++)
        {
            var check = loadMask >> i;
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

        // The 64-bit mask is shifted down by 32 × window and cut to 32 bits, so IDs from the other
        // window drop out. For example, in window 0, ID 40 is lost and ID 3 sets bit 3.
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

        // - binds tighter than >>, so the shift amount is loadId minus the window base. loadId
        // should therefore lie in the current window.
        var check = loadMask >> loadId - (32 * (int)HighLoadMask);
        return (check | 0x01) == check;
    }

    public override void SetDefaultValues()
    {
        // HighLoadMask = 0 already clears the mask and raises HighLoadMaskChanged; HalfIrbLoadMask
        // = "" then clears it again. Priority 8 is stored as 7.
        UseFadeRate = false;
        HighLoadMask = 0;
        OverrideFlag = false;
        Priority = 8;
        TimeoutMinutes = 0;
        HalfIrbLoadMask = "";
        Fade = 0;
        Level = 0;
    }

    public IEnumerable<object> GetAvailableLoads()
    {
        return row.GetAvailableLoads(this);
    }

    public override string ToDescription()
    {
        return
            $"Level: {Level}, Fade Time: {Fade}, Timeout Minutes: {TimeoutMinutes}, Priority: {Priority}, Load Range: {(HighLoadMask == 0 ? "0-31" : "32-63")}";
    }
}
