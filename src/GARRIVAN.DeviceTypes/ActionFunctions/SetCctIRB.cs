/*
 * Packs a CCT action into row.var_1: Kelvin in bits 0-13, a fade-rate flag in bit 14, a one-bit
 * load window in bit 15, a 32-bit load mask in bits 16-47 and the fade time in bits 48-55. KValue
 * and FTime alias Kelvin and Fade. SetLoadID writes its argument straight into the mask.
 * GetAvailableLoads hands this object to the row to list loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace GARRIVAN.DeviceTypes.ActionFunctions;

[Description("Set the load level and kelvin values for hybrid CCT loads")]
public class SetCctIRB : FunctionalDefinition, LoadMaskDefinition
{
    public event EventHandler? HighLoadMaskChanged;
    
    [Browsable(false)] public int Size => sizeof(ulong) * 2;
    
    [Display(Name = "CCT", Order = 2)]
    [Description("The loads kelvin value")]
    public ulong Kelvin
    {
        get => row.var_1 & 0x3FFF;
        set
        {
            // & binds tighter than |, so the old Kelvin bits are cleared before value is ORed in;
            // the other setters here work the same way. Kelvin fits 0-16383.
            row.var_1 = row.var_1 & ~0x3FFFUL | value;
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Display(Name = "CCT Value", Order = 3)]
    public ulong KValue
    {
        get => Kelvin;
        set => Kelvin = value;
    }

    [Display(Name = "Use Fade Rate", Order = 4)]
    [Description("Use fade rate that the load declares")]
    public ulong UseFadeRate
    {
        get => (row.var_1 >> 14) & 0x01;
        set
        {
            row.var_1 = row.var_1 & ~(1UL << 14) | value << 14;
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Browsable(false)]
    public ulong HighLoadMask
    {
        get => (row.var_1 >> 15) & 0x01;
        set
        {
            row.var_1 = row.var_1 & ~(1UL << 15) | value << 15;
            row.saved = row.RowModifiedSavedValue;
            // Unlike the IRB selection classes, this setter does not clear the mask. Existing bits
            // stay and are read against the new window.
            HighLoadMaskChanged?.Invoke(this, new EventArgs());
        }
    }

    [Browsable(false)]
    public ulong LoadMask
    {
        get => (row.var_1 >> 16) & 0xFFFFFFFF;
        set
        {
            row.var_1 = row.var_1 & ~(0xFFFFFFFFUL << 16) | value << 16;
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Display(Name = "Fade Time", Order = 5)]
    [Description("The time in seconds it takes a load to reach its level")]
    public ulong Fade
    {
        get => (row.var_1 >> 48) & 0xFF;
        set
        {
            row.var_1 = row.var_1 & ~(0xFFUL << 48) | value << 48;
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Display(Name = "Fade", Order = 6)]
    public ulong FTime
    {
        get => Fade;
        set => Fade = value;
    }

    public override void SetLoadID(ulong v)
    {
        LoadMask = v;
    }

    public override void SetDefaultValues()
    {
        Kelvin = 0;
        UseFadeRate = 0;
        HighLoadMask = 0;
        LoadMask = 0;
        Fade = 0;
    }


    public IEnumerable<object> GetAvailableLoads()
    {
        return row.GetAvailableLoads(this);
    }

    public override string ToDescription()
    {
        return
            $"CCT {Kelvin}, Fade Time: {Fade}, Load Range: {(HighLoadMask == 0 ? "0-31" : "32-63")}";
    }
}
