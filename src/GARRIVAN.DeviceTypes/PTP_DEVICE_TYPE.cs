/*
 * Gives numeric device type codes and pairs all but the first with a DeviceTypeEnum member through
 * a DeviceType attribute, so code that reads the attribute can translate one enumeration into the
 * other.
 */
using GARRIVAN.DeviceTypes.Enums;

namespace GARRIVAN.DeviceTypes
{
    public enum PTP_DEVICE_TYPE
    {
        /// <summary>
        /// This is the only member without a DeviceType attribute, and as 0 it is also the default
        /// value.
        /// </summary>
        PTP_DEV_UNDEFINED_E =              0x00,

        [DeviceType(DeviceTypeEnum.LMDM_601)]
        PTP_DEV_LMDM_601_E =               0x01,

        [DeviceType(DeviceTypeEnum.W_LMSW_605)]
        PTP_DEV_LMSW_605_E =               0x02,

        [DeviceType(DeviceTypeEnum.LMDL_600)]
        PTP_DEV_LMDL_600_E =               0x03,

        [DeviceType(DeviceTypeEnum.W_LMPC_600)]
        PTP_DEV_LMPC_600_E =               0x04,

        [DeviceType(DeviceTypeEnum.W_LMPX_600)]
        PTP_DEV_LMPX_600_E =               0x05,

        [DeviceType(DeviceTypeEnum.LMBC_650)]
        PTP_DEV_LMBC_650_E =               0x06,

        [DeviceType(DeviceTypeEnum.LMPL_611_20M)]
        PTP_DEV_LMPL_611_20M_E =           0x07,

        [DeviceType(DeviceTypeEnum.W_LMRC_611_MCC)]
        PTP_DEV_LMRC_611MCC_E =            0x08,

        [DeviceType(DeviceTypeEnum.LMRC_611_16M)]
        PTP_DEV_LMRC_611_16M_E =           0x09,

        /// <summary>
        /// Codes jump from 0x09 to 0x0D, so 0x0A to 0x0C have no member and cast to unnamed values.
        /// </summary>
        [DeviceType(DeviceTypeEnum.W_LMRC_611_MCC_A)]
        PTP_DEV_LMRC_611MCC_A_E =          0x0D,

        [DeviceType(DeviceTypeEnum.LMRC_611_16M_A)]
        PTP_DEV_LMRC_611_16M_A_E =         0x0E,

        [DeviceType(DeviceTypeEnum.LMFS_601)]
        PTP_DEV_LMFS_601_W =               0x10,

        /// <summary>
        /// Codes jump again, from 0x10 to 0x1D.
        /// </summary>
        [DeviceType(DeviceTypeEnum.W_LMSW_610_S)]
        PTP_DEV_LMSW_610_S_E =             0x1D,

        [DeviceType(DeviceTypeEnum.W_LMSW_611_S)]
        PTP_DEV_LMSW_611_S_E =             0x1E,

        [DeviceType(DeviceTypeEnum.W_LMSW_641_S)]
        PTP_DEV_LMSW_641_S_E =             0x1F,

        [DeviceType(DeviceTypeEnum.W_LMSW_622_S)]
        PTP_DEV_LMSW_622_S_E =             0x20,

        [DeviceType(DeviceTypeEnum.W_LMSW_632_S)]
        PTP_DEV_LMSW_632_S_E =             0x21,
    }
}
