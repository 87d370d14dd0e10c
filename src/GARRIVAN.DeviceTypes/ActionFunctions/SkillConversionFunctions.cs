/*
 * Maps wireless device skills to and from numeric addresses, and to the FunctionalDefinition
 * classes paired with each skill. An address received as a ulong becomes a skill through a fixed
 * lookup table, falling back to None. A skill becomes its address, or its implementing device
 * types, by reading attributes on its enum member. For each skill, a second table gives the
 * definition type, while a switch builds a new definition instance, with EmptyDefinition for the
 * remaining skills. The two definition mappings must be kept in step by hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRIVAN.DeviceTypes.Enums;

namespace GARRIVAN.DeviceTypes.ActionFunctions
{
    public static class SkillConversionFunctions
    {
        /// <summary>
        /// Lookup from address to skill, used only by GetSkill. The collection initializer calls
        /// Add for each pair, so a repeated address would throw when the class is first touched,
        /// surfacing as a TypeInitializationException from any method here. These keys are separate
        /// from the AddressAttribute values read by GetAddress, so converting a skill to an address
        /// and back gives the same skill only while both agree.
        /// </summary>
        private static Dictionary<ulong, WirelessDeviceSkill> SkillAddresses = new Dictionary<ulong, WirelessDeviceSkill> {
            { 3284067067ul, WirelessDeviceSkill.Toggle_Output },
            { 1479066397ul, WirelessDeviceSkill.Toggle_Dim },
            { 4195232833ul, WirelessDeviceSkill.Set_Previous_Duty},
            { 1321005812ul, WirelessDeviceSkill.Set_Auto_Duty},
            { 3149869893ul, WirelessDeviceSkill.Set_Manual_Duty},
            { 1805805877ul, WirelessDeviceSkill.coap_send_action},
            { 872210378ul, WirelessDeviceSkill.Set_Manual_IRB},
            { 2340356869ul, WirelessDeviceSkill.Priority_Dim },
            { 2114275609ul, WirelessDeviceSkill.Set_Toggle_IRB},
            { 659197073ul, WirelessDeviceSkill.Set_Manual_IRB_Shading},
            { 2973657665ul, WirelessDeviceSkill.Set_Toggle_IRB_Shading},
            { 913662877ul, WirelessDeviceSkill.Set_Ramp_Stop_IRB},
            { 397823300ul, WirelessDeviceSkill.Set_CCT_IRB},
            { 2487311878ul, WirelessDeviceSkill.Mac_Action},
            { 2251701515ul, WirelessDeviceSkill.Scene_Irb},
            { 2606170118ul, WirelessDeviceSkill.Room_Mode},
            { 765873911ul, WirelessDeviceSkill.Motion_Irb},
            { 1800871528ul, WirelessDeviceSkill.Motion_Update},
            { 2449256216ul, WirelessDeviceSkill.Occupancy_IRB},
            { 3235861171ul, WirelessDeviceSkill.Set_Normal_Hours_Mode},
            { 1228716198ul, WirelessDeviceSkill.Set_After_Hours_Mode},
            { 2018090765ul, WirelessDeviceSkill.Light_Update},
            { 1344404329ul, WirelessDeviceSkill.Ramp_Up },
            { 4197047099ul, WirelessDeviceSkill.Ramp_Down },
            { 1229311572ul, WirelessDeviceSkill.Ramp_Stop },
            { 2791182127ul, WirelessDeviceSkill.Config_Toggle },
            { 624645436ul, WirelessDeviceSkill.Reboot_Device },
            { 2735205957ul, WirelessDeviceSkill.Identify_Device },
            { 791203179ul, WirelessDeviceSkill.Transition_To_Normal_Hours },
            { 2555332881ul, WirelessDeviceSkill.Transition_To_After_Hours},
            { 3154049791ul, WirelessDeviceSkill.Scene_Button_Save_Handler},
            { 4038609258ul, WirelessDeviceSkill.Device_Battery_Status},
            { 308164177ul, WirelessDeviceSkill.On_Change},
            { 2825443569ul, WirelessDeviceSkill.Device_Firmware_Version},
            { 3293819405ul, WirelessDeviceSkill.Load_Shed},
            { 935155702ul, WirelessDeviceSkill.Group_Motion_Update}
        };

        /// <summary>
        /// Skill-to-type table read by GetFunctionalDefinitionTypeForSkill. Its non-empty entries
        /// name the same classes that the switch in GetFunctionalDefinitionForSkill constructs, and
        /// the other listed skills map to EmptyDefinition. A new skill has to be added here, in
        /// that switch and in SkillAddresses. None has no entry.
        /// </summary>
        private static Dictionary<WirelessDeviceSkill, Type> SkillDefinitionTypes = new Dictionary<WirelessDeviceSkill, Type>
        {
            { WirelessDeviceSkill.Set_Manual_Duty, typeof(SetManualDuty) },
            { WirelessDeviceSkill.Set_Previous_Duty, typeof(SetPreviousDuty) },
            { WirelessDeviceSkill.Set_Auto_Duty, typeof(SetAutoDuty) },
            { WirelessDeviceSkill.Priority_Dim, typeof(PriorityDim) },
            { WirelessDeviceSkill.Toggle_Output, typeof(ToggleOutputDefinition) },
            { WirelessDeviceSkill.Toggle_Dim, typeof(ToggleDimFunctionalDefinition) },
            { WirelessDeviceSkill.Set_Manual_IRB, typeof(SetManualIRB) },
            { WirelessDeviceSkill.Set_Toggle_IRB, typeof(SetToggleIRB) },
            { WirelessDeviceSkill.Set_Manual_IRB_Shading, typeof(SetManualIRBShading) },
            { WirelessDeviceSkill.Set_Toggle_IRB_Shading, typeof(SetToggleIRBShading) },
            { WirelessDeviceSkill.Set_Ramp_Stop_IRB, typeof(SetRampStopIRB) },
            { WirelessDeviceSkill.Set_CCT_IRB, typeof(SetCctIRB) },
            { WirelessDeviceSkill.coap_send_action, typeof(CoapSendAction) },
            { WirelessDeviceSkill.Mac_Action, typeof(MacActionDefinition) },
            { WirelessDeviceSkill.Scene_Irb, typeof(SceneIrbFunctionalDefinition) },
            { WirelessDeviceSkill.Room_Mode, typeof(RoomModeIrbFunctionalDefinition) },
            { WirelessDeviceSkill.Motion_Irb, typeof(MotionIrbFunctionalDefinition) },
            { WirelessDeviceSkill.Motion_Update, typeof(MotionUpdateFunctionalDefinition) },
            { WirelessDeviceSkill.Group_Motion_Update, typeof(GroupMotionUpdateFunctionalDefinition) },
            { WirelessDeviceSkill.Light_Update, typeof(LightUpdateFunctionalDefinition) },
            { WirelessDeviceSkill.Set_Normal_Hours_Mode, typeof(SetNormalHoursFunctionalDefinition) },
            { WirelessDeviceSkill.Set_After_Hours_Mode, typeof(SetAfterHoursFunctionalDefinition) },
            { WirelessDeviceSkill.Occupancy_IRB, typeof(OccupancyIrbFunctionalDefinition) },
            { WirelessDeviceSkill.Ramp_Up, typeof(RampUpFunctionalDefinition) },
            { WirelessDeviceSkill.Ramp_Down, typeof(RampDownFunctionalDefinition) },
            { WirelessDeviceSkill.Ramp_Stop, typeof(RampStopFunctionalDefinition) },
            { WirelessDeviceSkill.Config_Toggle, typeof(EmptyDefinition) },
            { WirelessDeviceSkill.Reboot_Device, typeof(EmptyDefinition) },
            { WirelessDeviceSkill.Identify_Device, typeof(EmptyDefinition) },
            { WirelessDeviceSkill.Transition_To_Normal_Hours, typeof(EmptyDefinition) },
            { WirelessDeviceSkill.Transition_To_After_Hours, typeof(EmptyDefinition) },
            { WirelessDeviceSkill.Scene_Button_Save_Handler, typeof(EmptyDefinition) },
            { WirelessDeviceSkill.Device_Battery_Status, typeof(EmptyDefinition) },
            { WirelessDeviceSkill.On_Change, typeof(EmptyDefinition) },
            { WirelessDeviceSkill.Device_Firmware_Version, typeof(EmptyDefinition) },
            { WirelessDeviceSkill.Load_Shed, typeof(EmptyDefinition) }
        };

        /// <summary>
        /// Reads the address by reflection on every call, from the AddressAttribute on the enum
        /// field whose name matches the skill. The skill must be a named member that carries that
        /// attribute. For an unnamed numeric value, GetField returns null, and a member without the
        /// attribute leaves the cast null, so in either case the call throws rather than returning
        /// a default.
        /// </summary>
        public static ulong GetAddress(this WirelessDeviceSkill skill)
        {
            return ((AddressAttribute)Attribute.GetCustomAttribute(skill.GetType().GetField(skill.ToString()), typeof(AddressAttribute))).Address;
        }
        /// <summary>
        /// Uses the same reflection lookup as GetAddress but returns the device types listed in the
        /// member's DevicesAttribute. The same preconditions apply: the skill must be a named
        /// member, and the attribute must be present.
        /// </summary>
        public static IEnumerable<DeviceTypeEnum> GetImplementingDevices(this WirelessDeviceSkill skill)
        {
            return ((DevicesAttribute)Attribute.GetCustomAttribute(skill.GetType().GetField(skill.ToString()), typeof(DevicesAttribute))).DeviceSkillImplementations;
        }
        
        /// <summary>
        /// Unknown addresses map to WirelessDeviceSkill.None instead of throwing. For example,
        /// 1479066397 returns Toggle_Dim, while 0, which is not a key, returns None.
        /// </summary>
        public static WirelessDeviceSkill GetSkill(this ulong address)
        {
            // Checking for the key first avoids the KeyNotFoundException that the indexer would
            // raise for an unknown address.
            if (SkillAddresses.Keys.Contains(address))
            {
                return SkillAddresses[address];
            }
            return WirelessDeviceSkill.None;
        }

        /// <summary>
        /// Unlike GetSkill, this indexes the table directly, so a skill with no entry, such as
        /// None, throws KeyNotFoundException. A caller that may hold None returned by GetSkill has
        /// to handle it before calling this.
        /// </summary>
        public static Type GetFunctionalDefinitionTypeForSkill(this WirelessDeviceSkill skill)
        {
            return SkillDefinitionTypes[skill];
        }

        /// <summary>
        /// Each call returns a new instance, and nothing is cached or shared between calls. Any
        /// skill not named in the switch falls to the default arm and gets an EmptyDefinition. That
        /// includes None and every skill mapped to EmptyDefinition in SkillDefinitionTypes. So for
        /// None this method succeeds, while GetFunctionalDefinitionTypeForSkill throws.
        /// </summary>
        public static FunctionalDefinition GetFunctionalDefinitionForSkill(this WirelessDeviceSkill skill)
        {
            // The switch lists the classes again instead of creating an instance from the type in
            // SkillDefinitionTypes. Both lists must therefore name the same class for each skill,
            // or the type returned for a skill and the instance built for it will differ.
            return skill switch
            {
                WirelessDeviceSkill.Set_Manual_Duty => new SetManualDuty(),
                WirelessDeviceSkill.Set_Previous_Duty => new SetPreviousDuty(),
                WirelessDeviceSkill.Set_Auto_Duty => new SetAutoDuty(),
                WirelessDeviceSkill.Priority_Dim => new PriorityDim(),
                WirelessDeviceSkill.Toggle_Output => new ToggleOutputDefinition(),
                WirelessDeviceSkill.Toggle_Dim => new ToggleDimFunctionalDefinition(),
                WirelessDeviceSkill.Set_Manual_IRB => new SetManualIRB(),
                WirelessDeviceSkill.Set_Toggle_IRB => new SetToggleIRB(),
                WirelessDeviceSkill.Set_Manual_IRB_Shading => new SetManualIRBShading(),
                WirelessDeviceSkill.Set_Toggle_IRB_Shading => new SetToggleIRBShading(),
                WirelessDeviceSkill.Set_Ramp_Stop_IRB => new SetRampStopIRB(),
                WirelessDeviceSkill.Set_CCT_IRB => new SetCctIRB(),
                WirelessDeviceSkill.coap_send_action => new CoapSendAction(),
                WirelessDeviceSkill.Mac_Action => new MacActionDefinition(),
                WirelessDeviceSkill.Scene_Irb => new SceneIrbFunctionalDefinition(),
                WirelessDeviceSkill.Room_Mode => new RoomModeIrbFunctionalDefinition(),
                WirelessDeviceSkill.Motion_Irb => new MotionIrbFunctionalDefinition(),
                WirelessDeviceSkill.Motion_Update => new MotionUpdateFunctionalDefinition(),
                WirelessDeviceSkill.Group_Motion_Update => new GroupMotionUpdateFunctionalDefinition(),
                WirelessDeviceSkill.Light_Update => new LightUpdateFunctionalDefinition(),
                WirelessDeviceSkill.Occupancy_IRB => new OccupancyIrbFunctionalDefinition(),
                WirelessDeviceSkill.Set_Normal_Hours_Mode => new SetNormalHoursFunctionalDefinition(),
                WirelessDeviceSkill.Set_After_Hours_Mode => new SetAfterHoursFunctionalDefinition(),
                WirelessDeviceSkill.Ramp_Up => new RampUpFunctionalDefinition(),
                WirelessDeviceSkill.Ramp_Down => new RampDownFunctionalDefinition(),
                WirelessDeviceSkill.Ramp_Stop => new RampStopFunctionalDefinition(),
                _ => new EmptyDefinition()
            };
        }
    }
}
