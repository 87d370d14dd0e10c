/*
 * Assigns every device kind and system object a fixed integer code, and through
 * DescriptionAttribute a display text that reflection can read. Some members also carry a
 * PTPDeviceType attribute that pairs them with a PTP_DEVICE_TYPE value. The regions only group
 * members for reading: codes are not ordered by region, and several regions share the 0x40xx
 * range. A cast from an integer picks a member purely by number. Changing a member's value, or
 * giving a new member a number already in use, therefore changes what existing integers resolve
 * to.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes.Enums
{
    /// <summary>
    /// No underlying type is given, so members are int. The largest code is 0x8076 (32886,
    /// LMRC_322), which exceeds short.MaxValue (32767) but fits in ushort, so any narrowing to 16
    /// bits must be unsigned.
    /// </summary>
    public enum DeviceTypeEnum
    {

        /// <summary>
        /// Zero is default(DeviceTypeEnum), so an unassigned field reads as Unknown. A cast from a
        /// number with no member, for example 3, does not become Unknown: it yields an unnamed
        /// value for which Enum.IsDefined returns false and ToString() returns "3".
        /// </summary>
        [Description("Unknown device type")]
        Unknown = 0,

        #region Legacy Hospitality Devices
        /// <summary>
        /// This code sits in the low range next to current products (0x000A is LMSW_210). The other
        /// three members of this region use 0x4067–0x4069, so the region cannot be inferred from
        /// the number.
        /// </summary>
        [Description("Hospitality-Plug-Dimmer-Switch")] Hospitality_Plug_Dimmer_Switch = 0x0009,
        [Description("Hospitality On Off Switch")] Hospitality_On_Off_Switch = 0x4067,
        [Description("Hospitality Dimmer")] Hospitality_Dimmer = 0x4069,
        /// <summary>
        /// Declared after 0x4069 but numbered 0x4068; declaration order never affects values, so
        /// members can be moved without changing their codes.
        /// </summary>
        [Description("Hospitality Plug On Off Switch")] Hospitality_Plug_On_Off_Switch = 0x4068,
        #endregion Legacy Hospitality Devices

        #region Current Products
        /// <summary>
        /// ToString() returns the identifier with underscores, such as "LMSW_101", while the
        /// description holds the hyphenated text "LMSW-101", so display text comes from the
        /// attribute, not the name.
        /// </summary>
        [Description("LMSW-101")] LMSW_101 = 0x000B,
        /// <summary>
        /// 0x00C is the same value as 0x000C (12); the number of hex digits written does not
        /// matter.
        /// </summary>
        [Description("LMSW-102")] LMSW_102 = 0x00C,
        [Description("LMSW-103")] LMSW_103 = 0x00D,
        [Description("LMSW-104")] LMSW_104 = 0x00E,
        [Description("LMSW-105")] LMSW_105 = 0x00F,
        [Description("LMSW-108")] LMSW_108 = 0x0010,
        [Description("LMSW-105-CCT")] LMSW_105_CCT = 0x0011,
        /// <summary>
        /// Numbered 0x000A, below the 0x000B–0x0011 members listed before it, so the list is not in
        /// code order and a new code must be checked against every member.
        /// </summary>
        [Description("LMSW-210")] LMSW_210 = 0x000A,
        [Description("LMSW-211")] LMSW_211 = 0x001E,
        [Description("LMSW-220")] LMSW_220 = 0x0021,
        [Description("LMSW-222")] LMSW_222 = 0x003D,
        [Description("LMSW-241")] LMSW_241 = 0x0022,
        [Description("LMSW-250")] LMSW_250 = 0x0023,
        /// <summary>
        /// The W_ prefix does not mark which members carry PTPDeviceType. LMDM_601, LMDL_600,
        /// LMPL_611_20M, LMRC_611_16M, LMRC_611_16M_A, LMFS_601 and LMBC_650 carry it without the
        /// prefix, so the attribute, not the name, identifies them.
        /// </summary>
        [Description("LMSW-605")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMSW_605_E)] W_LMSW_605 = 0x0012,
        [Description("LMDM-101")] LMDM_101 = 0x0013,
        [Description("LMDM-601")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMDM_601_E)] LMDM_601 = 0x0014,
        [Description("LMTS-101-CCT")] LMTS_101_CCT = 0x001D,
        [Description("LMEQ-41")] LMEQ_41 = 0x001F,
        [Description("LMPS-104")] LMPS_104 = 0x0099,
        [Description("LMSW-610-S")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMSW_610_S_E)] W_LMSW_610_S = 0x0019,
        [Description("LMSW-611-S")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMSW_611_S_E)] W_LMSW_611_S = 0x001A,
        [Description("LMSW-622-S")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMSW_622_S_E)] W_LMSW_622_S = 0x001C,
        [Description("LMSW-641-S")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMSW_641_S_E)] W_LMSW_641_S = 0x001B,
        [Description("LMSW-632-S")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMSW_632_S_E)] W_LMSW_632_S = 0x008A,
        [Description("LMPC-100")] LMPC_100 = 0x0028,
        /// <summary>
        /// Listed among current products but numbered in the 0x40xx range used mostly by later
        /// regions; its code sits directly before the ZigBee door sensor's 0x4065.
        /// </summary>
        [Description("ZigBee LMPC-100")] Z_LMPC_100 = 0x4064,
        /// <summary>
        /// Description and name differ beyond punctuation here: the text is "LMUC-100-2" but the
        /// member is LMUC_100, so matching a model string against member names would miss it.
        /// LMRC_111M ("LMRC-111-M") and LMCP08 ("LMCP8") differ in the same way.
        /// </summary>
        [Description("LMUC-100-2")] LMUC_100 = 0x0029,
        [Description("LMDC-100")] LMDC_100 = 0x002A,
        [Description("LMPX-100")] LMPX_100 = 0x002B,
        [Description("LMDX-100")] LMDX_100 = 0x002C,
        [Description("LMPX-600")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMPX_600_E)] W_LMPX_600 = 0x0031,
        [Description("LMUC-200")] LMUC_200 = 0x002D,
        [Description("LMIO-201")] LMIO_201 = 0x002E,
        [Description("LMCC-100")] LMCC_100 = 0x0030,
        [Description("LMDW-101")] LMDW_101 = 0x0032,
        [Description("LMDW-102")] LMDW_102 = 0x0033,
        [Description("LMPW-101")] LMPW_101 = 0x0034,
        [Description("LMPW-102")] LMPW_102 = 0x0035,
        [Description("LMPC-600")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMPC_600_E)] W_LMPC_600 = 0x0036,
        [Description("LMPD-101")] LMPD_101 = 0x0039,
        [Description("LMPD-102")] LMPD_102 = 0x003A,
        [Description("LMIN-104")] LMIN_104 = 0x003C,
        [Description("LMDW-211")] LMDW_211 = 0x00AD,
        [Description("LMDW-220")] LMDW_220 = 0x00AE,
        [Description("LMLS-400")] LMLS_400 = 0x0046,
        [Description("LMLS-500")] LMLS_500 = 0x0047,
        [Description("LMLS-600")] LMLS_600 = 0x0048,
        [Description("LMDL-600")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMDL_600_E)] LMDL_600 = 0x0049,
        [Description("LMIO-101")] LMIO_101 = 0x0020,
        [Description("LMIO-102")] LMIO_102 = 0x0098,
        [Description("LMIO-301")] LMIO_301 = 0x005A,
        [Description("LMRL-100")] LMRL_100 = 0x005B,
        [Description("LMOR-102")] LMOR_102 = 0x0064,
        [Description("LMPL-111-20M")] LMPL_111_20M = 0x0065,
        [Description("LMPL-101")] LMPL_101 = 0x0066,
        [Description("LMPL-201")] LMPL_201 = 0x0067,
        [Description("LMPL-201DK")] LMPL_201DK = 0x0069,
        [Description("LMPL-202DK")] LMPL_202DK = 0x006B,
        [Description("LMPB-100")] LMPB_100 = 0x006D,
        [Description("LMRC-101")] LMRC_101 = 0x006E,
        [Description("LMRC-102")] LMRC_102 = 0x006F,
        [Description("LMRC-211")] LMRC_211 = 0x0070,
        [Description("LMRC-212")] LMRC_212 = 0x0071,
        [Description("LMRC-213")] LMRC_213 = 0x0072,
        [Description("LMRC-221")] LMRC_221 = 0x0075,
        [Description("LMRC-222")] LMRC_222 = 0x0076,
        [Description("LMRC-441")] LMRC_441 = 0x0077,
        [Description("LMRC-442")] LMRC_442 = 0x0078,
        [Description("LMRC-231")] LMRC_231 = 0x0079,
        [Description("LMFC-011")] LMFC_011 = 0x007A,
        [Description("LMFC-LXI")] LMFC_LXI = 0x007B,
        [Description("LMRC-111-M")] LMRC_111M = 0x007D,
        [Description("LMRC-112-M")] LMRC_112M = 0x007E,
        [Description("LMRC-111")] LMRC_111 = 0x007F,
        [Description("LMRC-112")] LMRC_112 = 0x0080,
        [Description("LMLM-101")] LMLM_101 = 0x0081,
        [Description("LMRC-111-16M")] LMRC_111_16M = 0x0083,
        [Description("LMRC-111-20M")] LMRC_111_20M = 0x0089,
        [Description("LMRC-611MCC")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMRC_611MCC_E)] W_LMRC_611_MCC = 0x0086,
        [Description("LMRC-611MCC-A")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMRC_611MCC_A_E)] W_LMRC_611_MCC_A = 0x008C,
        [Description("LMPL-611-20M")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMPL_611_20M_E)] LMPL_611_20M = 0x0087,
        [Description("LMRC-611-16M")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMRC_611_16M_E)] LMRC_611_16M = 0x0088,
        [Description("LMRC-611-16M-A")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMRC_611_16M_A_E)] LMRC_611_16M_A = 0x008D,
        [Description("LMPI-300")] LMPI_300 = 0x0091,
        [Description("LMCI-600")] LMCI_600 = 0x00AB,
        [Description("LMLP-600")] LMLP_600 = 0x00AC,
        [Description("LMFS-601")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMFS_601_W)] LMFS_601 = 0x0092,
        [Description("LMZC-301")] LMZC_301 = 0x0191,
        [Description("LMCP8")] LMCP08 = 0x0891,
        [Description("LMCP12")] LMCP12 = 0x0C91,
        [Description("LMCP24")] LMCP24 = 0x1891,
        [Description("LMCP48")] LMCP48 = 0x3091,
        /// <summary>
        /// LMRC_311 through LMRC_322 are the only members above 0x7FFF, so they are the values that
        /// break a signed 16-bit conversion.
        /// </summary>
        [Description("LMRC-311")] LMRC_311 = 0x8070,
        [Description("LMRC-312")] LMRC_312 = 0x8071,
        [Description("LMRC-313")] LMRC_313 = 0x8072,
        [Description("LMRC-321")] LMRC_321 = 0x8075,
        [Description("LMRC-322")] LMRC_322 = 0x8076,
        [Description("LMIR-100")] LMIR_100 = 0x0096,
        /// <summary>
        /// 0x0005 is the lowest nonzero code; 1 through 4 have no member.
        /// </summary>
        [Description("LMBC-300")] LMBC_300 = 0x0005,
        [Description("LMBC-600")] LMBC_600 = 0x0006,
        [Description("LMBC-650")] [PTPDeviceType(PTP_DEVICE_TYPE.PTP_DEV_LMBC_650_E)] LMBC_650 = 0x0007,
        [Description("LMDI-100")] LMDI_100 = 0x0008,
        [Description("LMTI-100")] LMTI_100 = 0x0073,
        [Description("LMGS-150")] LMGS_150 = 0x00AF,
        [Description("LMGS-150-UI")] LMGS_150_UI = 0x00B0,
        [Description("LMAC-131-M")] LMAC_131_M = 0x0063,
        [Description("LMSH-PS602")] LMSH_PS602 = 0x008E,
        [Description("LMSH-PS610")] LMSH_PS610 = 0x008F,
        [Description("LMSH-MCA140")] LMSH_MCA140 = 0x0084,
        [Description("LMSH-MCA173")] LMSH_MCA173 = 0x0184,
        [Description("LMSH-SW101")] LMSH_SW101 = 0x0015,
        [Description("LMSH-SW102")] LMSH_SW102 = 0x0016,
        [Description("LMSH-SW104")] LMSH_SW104 = 0x0017,
        [Description("LMSH-SW105")] LMSH_SW105 = 0x0018,
        [Description("LMSH-SBE4")] LMSH_SBE4 = 0x03E7,
        [Description("LMSH-SW211")] LMSH_SW211 = 0x0025,
        [Description("LMSH-SW241")] LMSH_SW241 = 0x0027,
        [Description("LMSH-SW222")] LMSH_SW222 = 0x003E,
        [Description("LMRJ-01")] LMRJ_01 = 0x03E9,
        [Description("LMRJ-03")] LMRJ_03 = 0x03EB,
        [Description("LMRJ-10")] LMRJ_10 = 0x03F2,
        [Description("LMRJ-15")] LMRJ_15 = 0x03F7,
        [Description("LMRJ-25")] LMRJ_25 = 0x0401,
        [Description("LMRJ-50")] LMRJ_50 = 0x041A,
        [Description("LMRJ-100")] LMRJ_100 = 0x044C,
        [Description("LMRJ-P03")] LMRJ_P03 = 0x05DF,
        [Description("LMRJ-P10")] LMRJ_P10 = 0x05E6,
        [Description("LMRJ-P15")] LMRJ_P15 = 0x05EB,
        [Description("LMRJ-P25")] LMRJ_P25 = 0x05F5,
        [Description("LMRJ-P50")] LMRJ_P50 = 0x060E,
        [Description("LMRJ-P100")] LMRJ_P100 = 0x0640,
        [Description("LMRJ-C8")] LMRJ_C8 = 0x03F0,
        [Description("LMRJ-S8")] LMRJ_S8 = 0x03FA,
        [Description("LMRJ-CS8")] LMRJ_CS8 = 0x05E4,
        #endregion

        #region Legacy Products
        /// <summary>
        /// Descriptions in this region are plain words such as "Area" or "Room", not hyphenated
        /// codes, so description text alone cannot be parsed as a model string.
        /// </summary>
        [Description("Area")] LM_Area = 0x4001,
        [Description("Room")] LM_Room = 0x4002,
        [Description("Load")] LM_Load = 0x4003,
        [Description("Button")] LM_Button = 0x4004,
        [Description("Input")] LM_Input = 0x4005,

        [Description("ELCU-100")] ELCU_100 = 0x4010,
        [Description("WRC-TX-LM")] WRC_TX_LM = 0x4011,
        [Description("ELCU-200")] ELCU_200 = 0x4012,
        [Description("WRC-20-1")] WRC_20_1 = 0x4013,

        /// <summary>
        /// LM_Enclosure_3 to LM_Enclosure_9 and LM_Enclosure_MT all share the description
        /// "Enclosure", so a lookup from description text back to a member cannot single one out
        /// among these eight.
        /// </summary>
        [Description("Enclosure")] LM_Enclosure_3 = 0x4049,
        [Description("Enclosure")] LM_Enclosure_4 = 0x404A,
        [Description("Enclosure")] LM_Enclosure_5 = 0x404B,
        [Description("Enclosure")] LM_Enclosure_6 = 0x404C,
        [Description("Enclosure")] LM_Enclosure_7 = 0x404D,
        [Description("Enclosure")] LM_Enclosure_8 = 0x404E,
        [Description("Enclosure")] LM_Enclosure_9 = 0x404F,
        [Description("Building")] LM_Building = 0x4050,
        [Description("Enclosure")] LM_Enclosure_MT = 0x4051,
        /// <summary>
        /// This is a different member from LM_Enclosure_4: this one is 0x4072 with text "Enclosure
        /// 4", that one is 0x404A with text "Enclosure".
        /// </summary>
        [Description("Enclosure 4")] LM_Enclosure_04 = 0x4072,
        [Description("Enclosure 8")] LM_Enclosure_08 = 0x4073,
        [Description("Enclosure 12")] LM_Enclosure_12 = 0x4074,
        [Description("Enclosure 20")] LM_Enclosure_20 = 0x4075,
        [Description("Enclosure 24")] LM_Enclosure_24 = 0x4076,
        [Description("Enclosure 48")] LM_Enclosure_48 = 0x4077,

        [Description("NB-Switch-16")] LM_NetworkSwitch_16 = 0x4052,
        [Description("NB-Switch-8")] LM_NetworkSwitch_8 = 0x4053,
        [Description("NB-Switch")] LM_NetworkSwitch = 0x4054,

        [Description("Modem")] LM_Modem = 0x4055,
        [Description("LMSM-3E")] LMSM_3E = 0x4056,
        [Description("LMSM-6E")] LMSM_6E = 0x4057,
        [Description("NB-Router")] LM_Router = 0x4058,
        [Description("MS/TP Network")] LM_Network = 0x4059,
        [Description("Bridge Harness")] LM_Harness = 0x405A,
        [Description("Bridge")] LM_Bridge = 0x405B,
        [Description("LMBR-600")] LMBR_600 = 0x405C,
        [Description("Wireless Bridge")] LM_Wireless_Bridge = 0x405D,
        [Description("Wireless Network")] LM_Wireless_Network = 0x405E,
        [Description("LMBR-650")] LMBR_650 = 0x405F,
        [Description("Mesh Network")] LM_Mesh_Network = 0x4060,
        [Description("LMJA-8125")] LMJA_8125 = 0x4061,
        [Description("LMJA-8300")] LMJA_8300 = 0x4062,
        /// <summary>
        /// 0x4063 and 0x4070 are unused. The codes 0x4064–0x4069 between LMJA_8300 and this member
        /// belong to members declared in other regions (Z_LMPC_100, the ZigBee door sensor and hub,
        /// and three hospitality devices), so a free code in this range must be checked against the
        /// whole enum.
        /// </summary>
        [Description("LMJA")] LMJA = 0x4071,
        #endregion Legacy Products

        #region Axon Products
        // ZigBee Door Entry Sensor
        [Description("ZigBee Door Sensor")] Z_DoorSensor = 0x4065,

        // ZigBee Bridging device
        [Description("ZigBee Hub")] ZigBee_Hub = 0x4066,
        /// <summary>
        /// This region's codes continue at 0x4078, directly after LM_Enclosure_48 (0x4077), and run
        /// without a gap to 0x4082.
        /// </summary>
        [Description("ZigBee Reed Enable Passive IR")] Z_LM_ReedEnablePassiveIR = 0x4078,
        [Description("ZigBee Reed Enable Relay 24V")] Z_LM_ReedEnable_Relay24v = 0x4079,
        [Description("Power Switch")] General_PowerSwitch = 0x407A,
        [Description("Dimmer Switch")] General_DimmerSwitch = 0x407B,
        [Description("Ceiling Switch")] General_CeilingSwitch = 0x407C,
        [Description("WYE")] WYE = 0x407D,
        [Description("IZITHUB 4G ATT")] IZITHUB_4G_ATT = 0x407E,
        [Description("Meter Pulse")] METERPULSE = 0x407F,
        [Description("DALLAVIK-100")] DALLAVIK100 = 0x4080,
        [Description("Lamp Node")] GARRIVAN_LAMP_NODE = 0x4081,
        [Description("Line Voltage Sensor")] LINE_VOLTAGE_SENSOR = 0x4082,

        /// <summary>
        /// Generic takes 0x4100, numerically above all 0x40xx codes.
        /// </summary>
        [Description("Generic Device")] Generic = 0x4100,

        #region Domain core
        /// <summary>
        /// The 22 members of this block take 0x40A0–0x40B5 with no gap, so the next free code after
        /// AlertUC is 0x40B6.
        /// </summary>
        [Description("LMBR-S06")] LMBRS06 = 0x40A0,
        [Description("LMBR-S08")] LMBRS08 = 0x40A1,
        [Description("LMBR-S09")] LMBRS09 = 0x40A2,
        [Description("LMBR-S10")] LMBRS10 = 0x40A3,
        [Description("LMSW-4")] LMSW4 = 0x40A4,
        [Description("LMWSS-4")] LMWSS4 = 0x40A5,
        [Description("Wall Station")] WallStation = 0x40A6,
        [Description("LMAW-1")] LMAW1 = 0x40A7,
        [Description("Network Enclosure")] NetworkEnclosure = 0x40A8,
        [Description("Segment Manager RS-232")] Segman232 = 0x40A9,
        [Description("Segment Manager RS-422")] Segman422 = 0x40AA,
        [Description("Segment Manager RS-485")] Segman485 = 0x40AB,
        [Description("Segment Manager Power")] SegmanPower = 0x40AC,
        [Description("Mercury DB101")] MercuryDB101 = 0x40AD,
        [Description("Outdoor Switch")] SwitchOutdoor = 0x40AE,
        [Description("Outdoor Switch PoE")] SwitchOutdoorPoE = 0x40AF,
        [Description("Wireless Transceiver")] Wireless_Transceiver = 0x40B0,
        [Description("Wireless Transceiver PoE")] Wireless_Transceiver_PoE = 0x40B1,
        [Description("Virtual Router")] VirtualRouter = 0x40B2,
        [Description("Bridge IP")] BridgeIP = 0x40B3,
        [Description("Bridge MS/TP")] BridgeMSTP = 0x40B4,
        [Description("Alert UC")] AlertUC = 0x40B5,
        #endregion Domain core

        #region SoO report
        /// <summary>
        /// Codes 0x40E0–0x40E5 run without a gap; 0x40E6 is the next free code in this block.
        /// </summary>
        [Description("LMPBC")] LMPBC = 0x40E0,
        [Description("LMRC-611")] LMRC611 = 0x40E1,
        [Description("LMRC-612")] LMRC612 = 0x40E2,
        [Description("LMSE-12")] LMSE12 = 0x40E3,
        [Description("Remote Multi Channel RC")] RemoteMultiChannelRC = 0x40E4,
        [Description("Remote Single Channel RC")] RemoteSingleChannelRC = 0x40E5,
        #endregion SoO report

        #region Commissioning processes
        /// <summary>
        /// GroupScanner is the only member at 0x40F0; its code follows the 0x40E0 block and
        /// precedes Generic's 0x4100.
        /// </summary>
        [Description("Group Scanner")] GroupScanner = 0x40F0,
        #endregion Commissioning processes

        #endregion Axon Products

    }
}
