using System;
using System.ComponentModel.DataAnnotations;

namespace GARRIVAN.DeviceTypes
{
    /// <summary>
    /// Maps a PTP device type to its DeviceTypeEnum through the DeviceTypeAttribute on the enum
    /// field.
    /// </summary>
    public static class PTPDeviceTypeEnumExtensions
    {
        public static GARRIVAN.DeviceTypes.Enums.DeviceTypeEnum GetDeviceType(this PTP_DEVICE_TYPE ptpDeviceType)
        {
            GARRIVAN.DeviceTypes.Enums.DeviceTypeEnum result = GARRIVAN.DeviceTypes.Enums.DeviceTypeEnum.Unknown;

            Type type = ptpDeviceType.GetType();

            // Undefined values and fields without the attribute both give DeviceTypeEnum.Unknown.
            if (Enum.IsDefined(type, ptpDeviceType))
            {
                System.Reflection.FieldInfo mi = type.GetField(ptpDeviceType.ToString());
                var attributes = Attribute.GetCustomAttribute(mi, typeof(GARRIVAN.DeviceTypes.Enums.DeviceTypeAttribute));

                GARRIVAN.DeviceTypes.Enums.DeviceTypeAttribute dta = attributes as GARRIVAN.DeviceTypes.Enums.DeviceTypeAttribute;

                result = (dta != null) ? dta.DeviceType : result;
            }

            return result;
        }
    }

    /// <summary>
    /// sealed class extends Attribute to provide a handle for DeviceType as the data is compiled.
    /// If you need to retrieve this attribute you must inspect the reflection interface as defined by the framework.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public sealed class PTPDeviceTypeAttribute : Attribute
    {
        private PTP_DEVICE_TYPE ptpDeviceType;
        public PTPDeviceTypeAttribute(PTP_DEVICE_TYPE ptpDeviceType)
        {
            this.ptpDeviceType = ptpDeviceType;
        }

        public PTP_DEVICE_TYPE PTPDeviceType { get { return ptpDeviceType; } }
    }
}
