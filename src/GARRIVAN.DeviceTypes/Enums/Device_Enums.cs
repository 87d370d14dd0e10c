/*
 * Defines attributes that tag members with a single device type, a list of device types, or a
 * numeric address, along with small enums for active days, bank types and BAS modules.
 * DevicesAttribute can build its list from GetDeviceClass in DeviceTypeExtensions.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes.Enums
{
    /// <summary>
    /// Allowed once on a field and read-only after construction.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public sealed class DeviceTypeAttribute : Attribute
    {
        private DeviceTypeEnum deviceType;

        public DeviceTypeAttribute(DeviceTypeEnum deviceType)
        {
            this.deviceType = deviceType;
        }

        public DeviceTypeEnum DeviceType
        {
            get
            {
                return deviceType;
            }
        }

    }

    public class DevicesAttribute : Attribute
    {
        public DeviceTypeEnum[] DeviceSkillImplementations { get; private set; }

        /// <summary>
        /// Stores exactly the listed types.
        /// </summary>
        public DevicesAttribute(params DeviceTypeEnum[] DeviceSkillImplementations)
        {
            this.DeviceSkillImplementations = DeviceSkillImplementations;
        }

        /// <summary>
        /// Here the listed types are exclusions: the result is every DeviceTypeEnum value whose
        /// class matches, minus those listed. For example, IrTransceiver gives {LMIR_100}, and
        /// passing LMIR_100 as well gives an empty array.
        /// </summary>
        public DevicesAttribute(DeviceClassEnum deviceClassEnum, params DeviceTypeEnum[] DeviceSkillImplementations)
        {
            this.DeviceSkillImplementations = Enum.GetValues(typeof(DeviceTypeEnum)).Cast<DeviceTypeEnum>().Where(e => e.GetDeviceClass() == deviceClassEnum).Except(DeviceSkillImplementations).ToArray();
        }
    }

    public class AddressAttribute : Attribute
    {
        public ulong Address { get; private set; }

        public AddressAttribute(ulong address)
        {
            Address = address;
        }
    }
}

namespace GARRIVAN.DeviceTypes
{
    /// <summary>
    /// Each day owns one bit, with Holiday at the lowest. Days combine with OR; for example, Monday
    /// | Friday is 0b_0010_0010, which is 34.
    /// </summary>
    [Flags]
    public enum ActiveDaysEnum : byte 
    {
        [Description("Holiday")]
        Holiday = 0b_0000_0001,

        [Description("Monday")]
        Monday = 0b_0000_0010,

        [Description("Tuesday")]
        Tuesday = 0b_0000_0100,

        [Description("Wednesday")]
        Wednesday = 0b_0000_1000,

        [Description("Thursday")]
        Thursday = 0b_0001_0000,

        [Description("Friday")]
        Friday = 0b_0010_0000,

        [Description("Saturday")]
        Saturday = 0b_0100_0000,

        [Description("Sunday")]
        Sunday = 0b_1000_0000
    }

    /// <summary>
    /// The display text does not match the member names. Relay is shown as "Switched" and Dimming
    /// as "Dimmed (0-10v)".
    /// </summary>
    public enum BankTypeEnum : int
    {
        [Description("Switched")]
        Relay = 0,

        [Description("Dimmed (0-10v)")]
        Dimming = 1,

        [Description("Fluorescent")]
        Fluorescent = 2
    }

    /// <summary>
    /// Only None is numbered explicitly. BACNet, ZigBee and LonWorks follow implicitly as 1, 2 and
    /// 3.
    /// </summary>
    public enum BASModuleEnum : byte
    {
        [Description("None")]
        None = 0,

        [Description("BACNet")]
        BACNet,

        [Description("ZigBee")]
        ZigBee,

        [Description("LonWorks")]
        LonWorks,
    }
}
