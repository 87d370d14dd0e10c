/*
 * Packs a room-mode action into the 64-bit row.var_1 word. The low 32 bits hold IrbMacAddress,
 * bits 32-47 a 16-bit participant-load mask, bits 48-51 the mode nibble, bits 56-57 the load
 * window, and bit 58 an override flag that only the defaults set. GetSelectedLoads,
 * SetSelectedLoads and IsLoadSelected map load IDs onto the 16-bit mask through the window by
 * offsetting them by 16 × HighLoadMask. Every setter marks the row with RowModifiedSavedValue.
 * Changing the window clears the selection and then raises HighLoadMaskChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace GARRIVAN.DeviceTypes.ActionFunctions;

public class RoomModeIrbFunctionalDefinition : FunctionalDefinition, LoadMaskDefinition, LoadSelection
{
    public event EventHandler? HighLoadMaskChanged;
    
    /// <summary>
    /// Reports two 64-bit words, 16 bytes.
    /// </summary>
    [Browsable(false)] public int Size => sizeof(ulong) * 2;


    [Browsable(false)]
    public ulong IrbMacAddress
    {
        get => row.var_1 & 0XFFFFFFFF;
        set
        {
            // Keeps the upper 32 bits and ORs the new address into the low 32.
            row.var_1 = (row.var_1 & 0XFFFFFFFF00000000) | value;
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Display(Name = "Participant Loads", Order = 3)]
    [Description("Load Mask")]
    public string QuarterIrbLoadMask
    {
        get
        {
            var loadIds = GetSelectedLoads();
            // Returns "None Selected" when no bit is set; otherwise the IDs are comma-joined. For
            // example, window 1 with mask bits 0 and 2 set gives "16,18".
            return !loadIds.Any()
                ? "None Selected"
                : string.Join(",", loadIds);
        }
        set
        {
            var loadIds = new List<byte>();
            // Blank, non-numeric and over-255 entries are dropped. Writing "" or the getter's
            // "None Selected" text therefore clears the selection.
            loadIds.AddRange(value.Split(',')
                .Where(x => !string.IsNullOrWhiteSpace(x) && byte.TryParse(x, out _))
                .Select(x => byte.Parse(x)));
            SetSelectedLoads(loadIds);
        }
    }

    [Display(Name = "Room Mode", Order = 4)]
    [Description("NH/AH Room Mode")]
    public ulong Mode
    {
        // Stored inverted: a zero nibble reads as 1 and any non-zero nibble reads as 0.
        get => ((row.var_1 >> 48) & 0xF) == 0 ? 1UL : 0UL;
        set
        {
            // Writing 0 stores 1 in bits 48-51 and any other value stores 0. So 0 reads back as 0
            // and, for example, 5 reads back as 1.
            var current = value == 0 ? 1UL : 0UL;
            row.var_1 = ((row.var_1 & (~(0xFUL << 48))) | (current << 48));
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Display(Name = "Load ID Range", Order = 5)]
    [Description("Mask for Loads to have opperating mode altered")]
    public ulong HighLoadMask
    {
        // Two bits give windows 0-3, each covering 16 load IDs.
        get => (this.row.var_1 >> 56) & 3;
        set
        {
            this.row.var_1 = (this.row.var_1 & ~(3UL << 56)) | ((value & 3UL) << 56);
            this.row.saved = this.row.RowModifiedSavedValue;
            // Existing mask bits belong to the old window, so the selection is cleared before
            // listeners are told.
            this.SetSelectedLoads(new List<byte>());
            EventHandler? mask_changed = this.HighLoadMaskChanged;
            if (mask_changed == null)
                return;
            mask_changed(this, new EventArgs());
        }
    }

    public IEnumerable<byte> GetSelectedLoads()
    {
        var selectedLoads = new List<byte>();
        var loadMask = (this.row.var_1 >> 32) & UInt16.MaxValue;
        // Bit i maps to load i + 16 × window. The (num | 1) == num test checks the lowest bit of
        // the shifted mask. For example, window 2 with bit 3 set gives load 35.
        for (var i = 0; i < 16; ++i)
        {
            if (loadMask != 0UL)
            {
                var num = loadMask >> i;
                var index = i + 16 * (int) this.HighLoadMask;
                if ((num | 1UL) == num)
                    selectedLoads.Add((byte) index);
            }
        }

        return selectedLoads;
    }

    public void SetSelectedLoads(IEnumerable<byte> selectedLoads)
    {
        var loadMask = 0UL;
        foreach (var num in selectedLoads)
            loadMask |= 1UL << (int) num;
        // The IDs are first set in a 64-bit mask, then shifted down by 16 × window and cut to 16
        // bits, so IDs outside the current window are discarded. For example, window 1 with IDs 17
        // and 40 keeps only bit 1.
        this.row.var_1 = (this.row.var_1 & ~((ulong) UInt16.MaxValue << 32)) |
                         ((loadMask >> (int) ((long) this.HighLoadMask * 16L) & (ulong) UInt16.MaxValue) << 32);
        this.row.saved = this.row.RowModifiedSavedValue;
    }

    public  bool IsLoadSelected(byte loadId)
    {
        var loadMask = (this.row.var_1 >> 32) & UInt16.MaxValue;
        if (loadMask == 0UL)
            return false;
        // Turns loadId back into a bit offset by subtracting the window base, so loadId is
        // expected to lie in the current window.
        var num = loadMask >> ((int) loadId - 16 * (int) this.HighLoadMask);
        return (num | 1UL) == num;
    }

    public override void SetDefaultValues()
    {
        // Order matters: HighLoadMask = 0 also clears the load mask and raises
        // HighLoadMaskChanged, and the override bit is set last.
        IrbMacAddress = 0;
        QuarterIrbLoadMask = "";
        Mode = 0;
        HighLoadMask = 0;
        setOverrideRoomModeTrue();
    }

    private void setOverrideRoomModeTrue()
    {
        // Sets bit 58. It is called only from SetDefaultValues.
        row.var_1 = row.var_1 & (~(1UL << 58)) | (1UL << 58);
        row.saved = row.RowModifiedSavedValue;
    }

    public IEnumerable<object> GetAvailableLoads()
    {
        return row.GetAvailableLoads(this);
    }

    public override string ToDescription()
    {
        // Shows the Mode getter's value, then the load ID range for the window; for example,
        // window 2 gives "32-47".
        var description = $"Room Mode: {Mode}";
        switch (HighLoadMask)
        {
            case 0:
                description += ", Load Range: 0-15";
                break;
            case 1:
                description += ", Load Range: 16-31";
                break;
            case 2:
                description += ", Load Range: 32-47";
                break;
            case 3:
                description += ", Load Range: 48-63";
                break;
        }

        return description;
    }
}
