/*
 * Maps a scene-recall action onto bit fields of row.var_1. Bits 0-7 hold the scene number, bits
 * 8-15 the priority, bits 16-23 the fade, bits 24-30 flags, and bits 32-51 a partial trigger MAC.
 * Each property reads or writes its field in place. SetDefaultValues fills fields through the
 * properties and then sets bits 24, 25 and 28 directly. ToDescription reports only the scene mode
 * and the fade.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace GARRIVAN.DeviceTypes.ActionFunctions;

[Browsable(false)]
public class SceneIrbFunctionalDefinition : FunctionalDefinition
{
    [Display(Name = "Scene", Order = 2)]
    [Description("Irb Scene")]
    public ulong Scene
    {
        // Stored one lower than shown, so a stored byte of 0 reads as scene 1.
        get => (row.var_1 & 0xFF) + 1;
        set
        {
            var current = value - 1;
            row.var_1 = (row.var_1 & ~0xFFUL) | current;
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Display(Name = "Priority", Order = 3)]
    [Description("Priority Level")]
    public PriorityLevelEnum Priorty
    {
        // Casts bits 8-15 to PriorityLevelEnum through a byte.
        get => (PriorityLevelEnum)(byte)((row.var_1 >> 8) & 0xFF);
        set
        {
            ulong current = (byte)value;
            row.var_1 = ((row.var_1 & (~(0xFFUL << 8))) | (current << 8));
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Display(Name = "Scene Fade", Order = 4)]
    [Description("Override value for Fade Time or Fade Rate")]
    public ulong Fade
    {
        get => (row.var_1 >> 16) & 0xFF;
        set
        {
            row.var_1 = (row.var_1 & ~(0xFFUL << 16)) | (value << 16);
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Browsable(false)]
    [Display(Name = "Origin Device Mac", Order = 6)]
    [Description("Last 20 bits of Origin Device's Mac Address")]
    public ulong PartialTriggerDeviceMac
    {
        get => (row.var_1 >> 32) & 0xFFFFF;
        set
        {
            // Zero clears all of bits 32-63, not just the 20-bit field.
            if (value == 0)
            {
                row.var_1 = row.var_1 & 0xFFFFFFFF;
                return;
            }

            // Puts the 20-bit value into bits 32-51. The next step keeps only bits 0-51, then sets
            // bits 54 and 58 from 0x4400000 shifted up by 32.
            var val = value & 0xFFFFF;
            row.var_1 = (row.var_1 & ~(0xFFFFFUL << 32)) | (val << 32);
            val = 0x4400000UL;
            row.var_1 = (row.var_1 & 0xFFFFFFFFFFFFFUL) | (val << 32);
        }
    }

    [Browsable(false)]
    [Display(Name = "Use Fade Rate", Order = 8)]
    [Description("True if using Fade Rate, false if using Fade Time")]
    public bool UseFadeRate
    {
        get => ((row.var_1 >> 26) & 0x1) == 1;
        set
        {
            var current = value ? 1ul : 0ul;
            row.var_1 = (row.var_1 & ~(1UL << 26)) | (current << 26);
            row.saved = row.RowModifiedSavedValue;
        }
    }

    [Browsable(false)]
    [Display(Name = "Level", Order = 9)]
    [Description("Scene Mode")]
    public SceneModeEnum Level
    {
        get
        {
            // Bit 27 set with bit 30 clear reads as RecallScene, and both set reads as Recall_Off.
            // Bit 27 clear reads as SceneOff whatever bit 30 holds.
            var recall = (row.var_1 >> 27) & 0x1;
            var recallScene = (row.var_1 >> 30) & 0x1;

            if (recall == 1)
            {
                return recallScene != 1 ? SceneModeEnum.RecallScene : SceneModeEnum.Recall_Off;
            }

            return SceneModeEnum.SceneOff;
        }
        set
        {
            ulong recall, recallScene;

            switch (value)
            {
                case SceneModeEnum.Recall_Off:
                    recall = 1;
                    recallScene = 1;
                    break;
                case SceneModeEnum.RecallScene:
                    recall = 1;
                    recallScene = 0;
                    break;
                case SceneModeEnum.SceneOff:
                    recall = 0;
                    recallScene = 0;
                    break;
                // Unlisted enum values are written the same way as SceneOff.
                default:
                    recall = 0;
                    recallScene = 0;
                    break;
            }

            row.var_1 = (row.var_1 & ~(1UL << 27)) | (recall << 27);
            row.var_1 = (row.var_1 & ~(1UL << 30)) | (recallScene << 30);
            row.saved = row.RowModifiedSavedValue;
        }
    }

    public override void SetDefaultValues()
    {
        Scene = 0;
        Priorty = PriorityLevelEnum.Level_08_Override;
        Fade = 255;
        UseFadeRate = false;
        Level = SceneModeEnum.RecallScene;
        // Bits 24, 25 and 28 are set directly, with no property behind them.
        row.var_1 |= 1UL << 24;
        row.var_1 |= 1UL << 25;
        row.var_1 |= 1UL << 28;
    }

    public override string ToDescription()
    {
        return $"Scene {Level.ToDescription()}, Scene Fade: {Fade}";
    }
}
