using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.ActionFunctions;
using GARRIVAN.DeviceTypes.Enums;
using Newtonsoft.Json;
using Xunit;

namespace GARRIVAN.Tests.DeviceTypes;

public class DeviceTypeRulesTests
{
    [Fact]
    public void DeviceTypeExtensionsClassifyTypes()
    {
        Assert.True(DeviceTypeEnum.W_LMSW_605.IsWireless());
        Assert.False(DeviceTypeEnum.LMSW_101.IsWireless());
        Assert.True(DeviceTypeEnum.LMCP24.IsPanel());
        Assert.Equal(DeviceClassEnum.NonDLMDevice, DeviceTypeEnum.LMBR_600.GetDeviceClass());
        Assert.Equal(PTP_DEVICE_TYPE.PTP_DEV_LMSW_605_E, DeviceTypeEnum.W_LMSW_605.GetPTPDeviceType());
        // A value with no enum member maps to the undefined PTP type.
        Assert.Equal(PTP_DEVICE_TYPE.PTP_DEV_UNDEFINED_E, ((DeviceTypeEnum)0x7777).GetPTPDeviceType());
        Assert.True(DeviceTypeEnum.LM_Enclosure_24.IsEnclosure());
        Assert.True(DeviceTypeEnum.Z_LM_ReedEnablePassiveIR.IsZigBee());
    }

    [Fact]
    public void SkillAddressesConvertBothWays()
    {
        foreach (var skill in new[] { WirelessDeviceSkill.Toggle_Dim, WirelessDeviceSkill.Set_Manual_IRB })
        {
            // GetAddress and GetSkill must invert each other. An address that matches no skill
            // gives None.
            Assert.Equal(skill, skill.GetAddress().GetSkill());
        }
        Assert.Equal(WirelessDeviceSkill.None, 12345ul.GetSkill());
        Assert.IsType<SetManualIRB>(WirelessDeviceSkill.Set_Manual_IRB.GetFunctionalDefinitionForSkill());
    }

    public class Holder
    {
        /// <summary>
        /// The converter writes the enum's description text, not its member name, and reads it back
        /// using the property's type.
        /// </summary>
        [JsonConverter(typeof(EnumDescriptionJsonConverter))]
        public DeviceTypeEnum Type { get; set; } = DeviceTypeEnum.Unknown;
    }

    [Fact]
    public void DescriptionsMapEnumsToTextAndBack()
    {
        Assert.Equal("LMPD-102", DeviceTypeEnum.LMPD_102.ToDescription());
        // A value with no member has an empty description.
        Assert.Equal("", ((DeviceTypeEnum)0x7777).ToDescription());
        // The value FromDescription is called on supplies the enum type and the result when no
        // description matches.
        Assert.Equal(DeviceTypeEnum.LMPD_102, DeviceTypeEnum.Unknown.FromDescription("LMPD-102"));
        Assert.Equal(DeviceTypeEnum.Unknown, DeviceTypeEnum.Unknown.FromDescription("no such"));
        Assert.Equal(("1 Manual Life Safety", "16 Unused"), (PriorityLevelEnum.Level_01_ManualLifeSafety.ToDescription(), PriorityLevelEnum.Level_16.ToDescription()));

        var json = JsonConvert.SerializeObject(new Holder { Type = DeviceTypeEnum.W_LMSW_605 });
        Assert.Equal("{\"Type\":\"LMSW-605\"}", json);
        Assert.Equal(DeviceTypeEnum.W_LMSW_605, JsonConvert.DeserializeObject<Holder>(json).Type);
        // An enum read on its own has no existing value to take the type from.
        Assert.Equal(GARRIVAN.LMBRAPI.WebSocketEventType.Subscribe, JsonConvert.DeserializeObject<GARRIVAN.LMBRAPI.WebSocketEventType>("\"subscribe\""));
    }

    /// <summary>
    /// Row is a minimal row. var_1 holds the packed 64-bit action word, and saved receives the
    /// row's modified marker when a field is written.
    /// </summary>
    class Row : ActionRowAdapter
    {
        public string DeviceName => "Switch 1";
        public string DeviceRoute => "1.2";
        public string LoadDescription => "Load";
        public string RowModifiedSavedValue => "modified";
        public ulong var_1 { get; set; }
        public string saved { get; set; }
        public uint FlagMask { get; set; }
        public uint Flag { get; set; }
        public IEnumerable<object> GetAvailableLoads(LoadMaskDefinition definition) => [];
        public void Delete() { }
    }

    [Fact]
    public void ActionDefinitionReadsAndWritesItsBits()
    {
        // The top 16 bits are set beforehand to prove that writing level and fade leaves the other
        // bits alone.
        var row = new Row { var_1 = 0xFFFF_0000_0000_0000 };
        var definition = (SetManualIRB)new SetManualIRB().SetFunctionRow(row);

        definition.Level = 0x64;
        definition.Fade = 0x05;

        // Level 0x64 fills bits 0 to 7 and fade 0x05 fills bits 8 to 15, giving 0x0564 in the low
        // half. The preset 0xFFFF stays on top.
        Assert.Equal(0xFFFF_0000_0000_0564ul, row.var_1);
        Assert.Equal(0x64ul, definition.Level);
        Assert.Equal(5ul, definition.Fade);
        Assert.Equal("modified", row.saved);
        Assert.Equal("Switch 1", definition.Name);

        // Priority 0 wraps to 16 within its four bits, leaving override, load range and fade rate clear.
        var wrapRow = new Row();
        ((SetManualIRB)new SetManualIRB().SetFunctionRow(wrapRow)).Priority = 0;
        Assert.Equal(0x0F00_0000_0000_0000ul, wrapRow.var_1);

        var motionRow = new Row { var_1 = 0x00C8_00FF_1234_5678 };
        var motion = (MotionIrbFunctionalDefinition)new MotionIrbFunctionalDefinition().SetFunctionRow(motionRow);
        motion.LevelOverride = motion.SourceMode = motion.SceneOverride = motion.CommandOverride = 1;
        // The top byte goes from 0x00 to 0x1E, which is four separate bits: 0x02, 0x04, 0x08 and
        // 0x10.
        Assert.Equal(0x1EC8_00FF_1234_5678ul, motionRow.var_1); // each flag sets only its own bit

        var scene = (SceneIrbFunctionalDefinition)new SceneIrbFunctionalDefinition().SetFunctionRow(new Row());
        // Each scene mode must read back as itself.
        foreach (var mode in new[] { SceneModeEnum.SceneOff, SceneModeEnum.Recall_Off })
        {
            scene.Level = mode;
            Assert.Equal(mode, scene.Level);
        }

        var priority = new PriorityDim().SetFunctionRow(new Row());
        priority.SetDefaultValues();
        Assert.EndsWith("Priority: 8 Manual Override", priority.ToDescription());
    }

    [Fact]
    public void ClosestShippedLocationIsFound()
    {
        var places = GeoLocation.Load();
        Assert.True(places.Count >= 10);

        var closest = GeoLocation.GetClosestLocation(places, 30.5, -97.9);
        // The trailing space is part of the expected text.
        Assert.Equal("Austin, TX ", closest.CityStateToString());
        Assert.Equal(-6, closest.UTCOffset);
        Assert.True(closest.IsUSA);
        Assert.False(GeoLocation.GetClosestLocation(43.7, -79.4).IsUSA);
    }
}
