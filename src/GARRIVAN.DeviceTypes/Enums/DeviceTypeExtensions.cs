/*
 * Answers lighting-control questions about a DeviceTypeEnum value through extension methods with
 * no shared state: its device class, the number of loads it controls, its sensor type, its port
 * count, its PTP type, and many yes/no membership tests. Most methods are independent switch
 * lists, so a new device type must be added to GetDeviceClass and to each list it belongs in; any
 * value that is not listed falls to the default branch (Unknown, 0, false or Dual).
 * IsDeviceTypeReed and IsButtonEventCompatibleDevice are built on GetDeviceClass, so changing a
 * class mapping changes them too. IsPanelOrNetwork, IsEventDevice and IsGroupDevice combine
 * IsPanel with other lists. GetPTPDeviceType reads an attribute on the enum field through
 * reflection rather than using a switch.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace GARRIVAN.DeviceTypes.Enums
{
    /// <summary>
    /// Declares no fields, so every result depends only on the arguments passed in.
    /// </summary>
    public static class DeviceTypeExtensions
    {
        /// <summary>
        /// Groups types into classes by an explicit list, so any type not named here gets Unknown.
        /// That includes enclosures, network gear, the General_* and Hospitality_* types, LMPD_101,
        /// LMRC_231, LMCC_100 and the Z_LM_Reed types. An Unknown class keeps a type out of
        /// IsDeviceTypeReed, IsButtonEventCompatibleDevice and the class-based DevicesAttribute
        /// constructor.
        /// </summary>
        public static DeviceClassEnum GetDeviceClass(this DeviceTypeEnum dt)
        {
            switch (dt)
            {
                case DeviceTypeEnum.LMPC_100:
                case DeviceTypeEnum.LMUC_100:
                case DeviceTypeEnum.LMDC_100:
                case DeviceTypeEnum.LMPX_100:
                case DeviceTypeEnum.LMDX_100:
                case DeviceTypeEnum.LMUC_200:
                case DeviceTypeEnum.LMIO_201:
                case DeviceTypeEnum.W_LMPX_600:
                case DeviceTypeEnum.W_LMPC_600:
                case DeviceTypeEnum.Z_LMPC_100:
                    // The class here does not depend on radio type: W_LMPX_600 and W_LMPC_600 are
                    // wireless and Z_LMPC_100 is ZigBee, yet all three are occupancy sensors like
                    // the wired types.
                    return DeviceClassEnum.OccupancySensor;

                case DeviceTypeEnum.LMLS_400:
                case DeviceTypeEnum.LMLS_500:
                case DeviceTypeEnum.LMLS_600:
                case DeviceTypeEnum.LMDL_600:
                    return DeviceClassEnum.Daylighting;

                case DeviceTypeEnum.LMAC_131_M:
                case DeviceTypeEnum.LMOR_102:
                case DeviceTypeEnum.LMPB_100:
                case DeviceTypeEnum.LMRC_101:
                case DeviceTypeEnum.LMRC_102:
                case DeviceTypeEnum.LMRC_211:
                case DeviceTypeEnum.LMRC_212:
                case DeviceTypeEnum.LMRC_213:
                case DeviceTypeEnum.LMTI_100:
                case DeviceTypeEnum.LMRC_221:
                case DeviceTypeEnum.LMRC_222:
                case DeviceTypeEnum.LMRC_441:
                case DeviceTypeEnum.LMRC_442:
                case DeviceTypeEnum.LMFC_011:
                case DeviceTypeEnum.LMFC_LXI:
                case DeviceTypeEnum.LMRC_111M:
                case DeviceTypeEnum.LMRC_112M:
                case DeviceTypeEnum.LMRC_111:
                case DeviceTypeEnum.LMRC_112:
                case DeviceTypeEnum.LMLM_101:
                case DeviceTypeEnum.LMRC_111_16M:
                case DeviceTypeEnum.W_LMRC_611_MCC:
                case DeviceTypeEnum.LMRC_611_16M:
                case DeviceTypeEnum.LMRC_111_20M:
                case DeviceTypeEnum.W_LMRC_611_MCC_A:
                case DeviceTypeEnum.LMRC_611_16M_A:
                case DeviceTypeEnum.LMRC_311:
                case DeviceTypeEnum.LMRC_312:
                case DeviceTypeEnum.LMRC_313:
                case DeviceTypeEnum.LMRC_321:
                case DeviceTypeEnum.LMRC_322:
                    // Every type in this group counts as reed in IsDeviceTypeReed. The group
                    // includes the wireless W_LMRC_611_MCC variants and LMRC_611_16M types, and
                    // types that GetControllerLoadCount leaves at 0, such as LMPB_100 and
                    // LMTI_100.
                    return DeviceClassEnum.RoomController;

                case DeviceTypeEnum.LMSH_MCA140:
                case DeviceTypeEnum.LMSH_PS602:
                case DeviceTypeEnum.LMSH_PS610:
                case DeviceTypeEnum.LMSH_MCA173:
                    return DeviceClassEnum.ShadeController;

                case DeviceTypeEnum.LMPI_300:
                case DeviceTypeEnum.LMZC_301:
                case DeviceTypeEnum.LMCP08:
                case DeviceTypeEnum.LMCP12:
                case DeviceTypeEnum.LMCP24:
                case DeviceTypeEnum.LMCP48:
                    return DeviceClassEnum.RelayPanel;

                case DeviceTypeEnum.LMFS_601:
                    return DeviceClassEnum.WirelessFixtureController;

                case DeviceTypeEnum.LMPL_111_20M:
                case DeviceTypeEnum.LMPL_101:
                case DeviceTypeEnum.LMPL_201:
                case DeviceTypeEnum.LMPL_201DK:
                case DeviceTypeEnum.LMPL_202DK:
                case DeviceTypeEnum.LMPL_611_20M:
                    return DeviceClassEnum.PlugLoadController;

                case DeviceTypeEnum.LMSW_210:
                case DeviceTypeEnum.LMSW_101:
                case DeviceTypeEnum.LMSW_102:
                case DeviceTypeEnum.LMSW_103:
                case DeviceTypeEnum.LMSW_104:
                case DeviceTypeEnum.LMSW_105:
                case DeviceTypeEnum.LMSW_108:
                case DeviceTypeEnum.LMSW_105_CCT:
                case DeviceTypeEnum.W_LMSW_605:
                case DeviceTypeEnum.LMDM_101:
                case DeviceTypeEnum.LMDM_601:
                case DeviceTypeEnum.LMSH_SW101:
                case DeviceTypeEnum.LMSH_SW102:
                case DeviceTypeEnum.LMSH_SW104:
                case DeviceTypeEnum.LMSH_SW105:
                case DeviceTypeEnum.W_LMSW_610_S:
                case DeviceTypeEnum.W_LMSW_611_S:
                case DeviceTypeEnum.W_LMSW_641_S:
                case DeviceTypeEnum.W_LMSW_622_S:
                case DeviceTypeEnum.LMTS_101_CCT:
                case DeviceTypeEnum.LMSW_211:
                case DeviceTypeEnum.LMEQ_41:
                case DeviceTypeEnum.LMIO_101:
                case DeviceTypeEnum.LMSW_220:
                case DeviceTypeEnum.LMSW_241:
                case DeviceTypeEnum.LMSW_250:
                case DeviceTypeEnum.LMSH_SW211:
                case DeviceTypeEnum.LMSH_SW241:
                case DeviceTypeEnum.LMSW_222:
                case DeviceTypeEnum.LMSH_SW222:
                case DeviceTypeEnum.W_LMSW_632_S:
                case DeviceTypeEnum.LMGS_150:
                    // Wired members of this class pass IsButtonEventCompatibleDevice. W_LMSW_605,
                    // LMDM_601 and the W_LMSW_6xx_S types are in the same class but are excluded
                    // there because IsWireless is true for them.
                    return DeviceClassEnum.Switch;

                case DeviceTypeEnum.LMDW_101:
                case DeviceTypeEnum.LMDW_102:
                case DeviceTypeEnum.LMPW_101:
                case DeviceTypeEnum.LMPW_102:
                case DeviceTypeEnum.LMPD_102:
                case DeviceTypeEnum.LMIN_104:
                case DeviceTypeEnum.LMDW_211:
                case DeviceTypeEnum.LMDW_220:
                    // LMPD_102 is here and also counts as a phase dimmer. LMPD_101, the other
                    // phase dimmer, is not listed and so falls to Unknown. LMDW_211 and LMDW_220
                    // are also counted as series-200 switches elsewhere.
                    return DeviceClassEnum.WallMountedSensor;

                case DeviceTypeEnum.LMIR_100:
                    return DeviceClassEnum.IrTransceiver;

                case DeviceTypeEnum.LMIO_301:
                    return DeviceClassEnum.AnalogPhotocell;

                case DeviceTypeEnum.LMIO_102:
                case DeviceTypeEnum.LMPS_104:
                    // The two partition types appear in different lists elsewhere: LMIO_102 is an
                    // "other module", while LMPS_104 counts as a series-100 switch.
                    return DeviceClassEnum.PartitionModule;

                case DeviceTypeEnum.LMBC_300:
                case DeviceTypeEnum.LMBC_600:
                case DeviceTypeEnum.LMBC_650:
                case DeviceTypeEnum.LMDI_100:
                    // LMDI_100 is a BAS module by class, but IsLMBC does not include it, so class
                    // checks and LMBC checks disagree for it.
                    return DeviceClassEnum.BasModule;

                // ELCU, WRC and LMBR types are all reported as NonDLMDevice, which keeps them
                // out of every class-based check such as IsDeviceTypeReed and
                // IsButtonEventCompatibleDevice.
                case DeviceTypeEnum.ELCU_100:
                case DeviceTypeEnum.WRC_TX_LM:
                case DeviceTypeEnum.ELCU_200:
                case DeviceTypeEnum.WRC_20_1:
                    return DeviceClassEnum.NonDLMDevice;

                case DeviceTypeEnum.LMLP_600:
                    // LMLP_600 and LMCI_600 each form a class of their own, and IsWireless is true
                    // for both.
                    return DeviceClassEnum.WirelessRepeater;

                case DeviceTypeEnum.LMCI_600:
                    return DeviceClassEnum.WirelessIRB;

                // The two bridges return the same class as the ELCU and WRC group above. They are
                // listed separately but behave identically.
                case DeviceTypeEnum.LMBR_600:
                case DeviceTypeEnum.LMBR_650:
                    return DeviceClassEnum.NonDLMDevice;

                // Unlisted or undefined numeric values end here rather than throwing.
                default:
                    return DeviceClassEnum.Unknown;
            }
        }
			
        /// <summary>
        /// Gives the number of load outputs, as a byte. Single-load controllers return 1, two-load
        /// models 2, LMRC_213 and LMRC_313 return 3, and panels return their channel count. Any
        /// type not listed returns 0. For example, LMRC_212 gives 2 and LMCP24 gives 24, while
        /// LMPB_100 and LMTI_100 are room controllers by class yet give 0.
        /// </summary>
        public static Byte GetControllerLoadCount(this DeviceTypeEnum dt)
        {
            switch (dt)
            {
                case DeviceTypeEnum.LMAC_131_M:
                case DeviceTypeEnum.LMPL_111_20M:
                case DeviceTypeEnum.LMPL_101:
                case DeviceTypeEnum.LMPL_201:
                case DeviceTypeEnum.LMPL_201DK:
                case DeviceTypeEnum.LMRC_101:
                case DeviceTypeEnum.LMRC_211:
                case DeviceTypeEnum.LMRC_221:
                case DeviceTypeEnum.LMRC_441:
                case DeviceTypeEnum.LMFC_011:
                case DeviceTypeEnum.LMFC_LXI:
                case DeviceTypeEnum.LMRC_111M:
                case DeviceTypeEnum.LMRC_111:
                case DeviceTypeEnum.LMLM_101:
                case DeviceTypeEnum.LMRC_111_16M:
                case DeviceTypeEnum.LMSH_MCA140:
                case DeviceTypeEnum.W_LMRC_611_MCC:
                case DeviceTypeEnum.LMPL_611_20M:
                case DeviceTypeEnum.LMRC_611_16M:
                case DeviceTypeEnum.LMRC_111_20M:
                case DeviceTypeEnum.W_LMRC_611_MCC_A:
                case DeviceTypeEnum.LMRC_611_16M_A:
                case DeviceTypeEnum.LMFS_601:
                case DeviceTypeEnum.LMSH_MCA173:
                case DeviceTypeEnum.LMRC_311:
                case DeviceTypeEnum.LMRC_321:
                    return 1;
                case DeviceTypeEnum.LMOR_102:
                case DeviceTypeEnum.LMPL_202DK:
                case DeviceTypeEnum.LMRC_102:
                case DeviceTypeEnum.LMRC_212:
                case DeviceTypeEnum.LMRC_222:
                case DeviceTypeEnum.LMRC_442:
                case DeviceTypeEnum.LMRC_112M:
                case DeviceTypeEnum.LMRC_112:
                case DeviceTypeEnum.LMRC_312:
                case DeviceTypeEnum.LMRC_322:
                    return 2;
                case DeviceTypeEnum.LMRC_213:
                case DeviceTypeEnum.LMRC_313:
                    return 3;
                case DeviceTypeEnum.LMPI_300:
                case DeviceTypeEnum.LMCP08:
                    // LMPI_300 shares the 8 result with LMCP08.
                    return 8;
                case DeviceTypeEnum.LMCP12:
                    return 12;
                case DeviceTypeEnum.LMCP24:
                    return 24;
                case DeviceTypeEnum.LMCP48:
                    return 48;
                // LMZC_301 is a panel according to IsPanel, but it is listed next to default so
                // that it explicitly reports no loads.
                case DeviceTypeEnum.LMZC_301:
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Names the same six types that GetDeviceClass maps to PlugLoadController. The two lists
        /// are kept separately, so a new plug-load type needs both.
        /// </summary>
        public static bool IsPlugLoad(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LMPL_111_20M:
                case DeviceTypeEnum.LMPL_101:
                case DeviceTypeEnum.LMPL_201:
                case DeviceTypeEnum.LMPL_201DK:
                case DeviceTypeEnum.LMPL_202DK:
                case DeviceTypeEnum.LMPL_611_20M: return true;
                default: return false;
            }
        }

        /// <summary>
        /// Names the same six types that GetDeviceClass maps to RelayPanel. IsPanelOrNetwork,
        /// IsEventDevice and IsGroupDevice rely on this list.
        /// </summary>
        public static bool IsPanel(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LMPI_300:
                case DeviceTypeEnum.LMZC_301:
                case DeviceTypeEnum.LMCP08:
                case DeviceTypeEnum.LMCP12:
                case DeviceTypeEnum.LMCP24:
                case DeviceTypeEnum.LMCP48: return true;
                default: return false;
            }
        }

        /// <summary>
        /// None of these enclosure types has a device class, so GetDeviceClass returns Unknown for
        /// them.
        /// </summary>
        public static bool IsEnclosure(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LM_Enclosure_04:
                case DeviceTypeEnum.LM_Enclosure_08:
                case DeviceTypeEnum.LM_Enclosure_12:
                case DeviceTypeEnum.LM_Enclosure_20:
                case DeviceTypeEnum.LM_Enclosure_24:
                case DeviceTypeEnum.LM_Enclosure_48:
                case DeviceTypeEnum.LM_Enclosure_MT:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Only the three General_* types count here. LMSW models that GetDeviceClass puts in the
        /// Switch class return false, so IsSwitch and the Switch class are not interchangeable.
        /// </summary>
        public static bool IsSwitch(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.General_PowerSwitch:
                case DeviceTypeEnum.General_DimmerSwitch:
                case DeviceTypeEnum.General_CeilingSwitch:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// No type in this list is also in IsMeteringDeviceController. LMRC_231 appears here but
        /// has no device class and a load count of 0.
        /// </summary>
        public static bool IsPowerMonitoringDeviceController(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LMPL_201:
                case DeviceTypeEnum.LMPL_201DK:
                case DeviceTypeEnum.LMPL_202DK:
                case DeviceTypeEnum.LMRC_211:
                case DeviceTypeEnum.LMRC_212:
                case DeviceTypeEnum.LMRC_213:
                case DeviceTypeEnum.LMSH_MCA140:
                case DeviceTypeEnum.LMRC_221:
                case DeviceTypeEnum.LMRC_222:
                case DeviceTypeEnum.LMRC_441:
                case DeviceTypeEnum.LMRC_442:
                case DeviceTypeEnum.LMRC_231:
                case DeviceTypeEnum.W_LMRC_611_MCC:
                case DeviceTypeEnum.W_LMRC_611_MCC_A:
                case DeviceTypeEnum.LMSH_MCA173:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Does the same kind of test as its neighbours but with a flag variable instead of return
        /// statements. The six types here are room or plug-load controllers that the
        /// power-monitoring list does not include.
        /// </summary>
        public static bool IsMeteringDeviceController(this DeviceTypeEnum device)
        {
            // Starting at false lets every unlisted value return false, since the switch has no
            // default branch.
            bool bIsDeviceController = false;

            switch (device)
            {
                case DeviceTypeEnum.LMAC_131_M:
                case DeviceTypeEnum.LMPL_111_20M:
                case DeviceTypeEnum.LMRC_111M:
                case DeviceTypeEnum.LMRC_112M:
                case DeviceTypeEnum.LMRC_111_16M:
                case DeviceTypeEnum.LMRC_111_20M:
                    bIsDeviceController = true;
                    break;
            }

            return bIsDeviceController;
        }

        /// <summary>
        /// Of these two types, only LMPD_102 gets a device class (WallMountedSensor). IsDimmer does
        /// not include either of them.
        /// </summary>
        public static bool IsPhaseDimmer(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LMPD_101:
                case DeviceTypeEnum.LMPD_102:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// These are the types that NumberOfPorts gives fixed counts: 5, 8 or 16 for the switches
        /// and 1 for the router and modem.
        /// </summary>
        public static bool IsNetwork(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LM_NetworkSwitch:
                case DeviceTypeEnum.LM_NetworkSwitch_8:
                case DeviceTypeEnum.LM_NetworkSwitch_16:
                case DeviceTypeEnum.LM_Router:
                case DeviceTypeEnum.LM_Modem: return true;
                default: return false;
            }
        }

        /// <summary>
        /// Not every wireless type carries the W_ prefix: LMDM_601, LMDL_600, LMFS_601, LMBC_650
        /// and both bridges are also listed. Every type in IsBatteryDevice is in this list. A true
        /// result here excludes a type from IsButtonEventCompatibleDevice.
        /// </summary>
        public static bool IsWireless(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LMBC_650:
                case DeviceTypeEnum.W_LMSW_605:
                case DeviceTypeEnum.LMDM_601:
                case DeviceTypeEnum.W_LMSW_610_S:
                case DeviceTypeEnum.W_LMSW_611_S:
                case DeviceTypeEnum.W_LMSW_641_S:
                case DeviceTypeEnum.W_LMSW_622_S:
                case DeviceTypeEnum.W_LMPX_600:
                case DeviceTypeEnum.W_LMPC_600:
                case DeviceTypeEnum.LMDL_600:
                case DeviceTypeEnum.W_LMRC_611_MCC:
                case DeviceTypeEnum.LMPL_611_20M:
                case DeviceTypeEnum.LMRC_611_16M:
                case DeviceTypeEnum.W_LMSW_632_S:
                case DeviceTypeEnum.W_LMRC_611_MCC_A:
                case DeviceTypeEnum.LMRC_611_16M_A:
                case DeviceTypeEnum.LMFS_601:
                case DeviceTypeEnum.LMCI_600:
                case DeviceTypeEnum.LMLP_600:
                case DeviceTypeEnum.LMBR_600:
                case DeviceTypeEnum.LM_Wireless_Bridge:
                case DeviceTypeEnum.LM_Wireless_Network:
                case DeviceTypeEnum.LMBR_650:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Lists the five slim wireless switches. IsToggleButtonSwitch uses the same set minus
        /// W_LMSW_641_S.
        /// </summary>
        public static bool IsWirelessSlimSwitch(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.W_LMSW_610_S:
                case DeviceTypeEnum.W_LMSW_611_S:
                case DeviceTypeEnum.W_LMSW_641_S:
                case DeviceTypeEnum.W_LMSW_622_S:
                case DeviceTypeEnum.W_LMSW_632_S:
                    return true;

                default: return false;
            }
        }

        /// <summary>
        /// Differs from IsWirelessSlimSwitch only by leaving out W_LMSW_641_S. That model returns
        /// false here even though it is a slim switch and a dimmer.
        /// </summary>
        public static bool IsToggleButtonSwitch(this DeviceTypeEnum deviceType)
        {
            switch (deviceType)
            {
                case DeviceTypeEnum.W_LMSW_610_S:
                case DeviceTypeEnum.W_LMSW_611_S:
                case DeviceTypeEnum.W_LMSW_622_S:
                case DeviceTypeEnum.W_LMSW_632_S:
                    return true;

                default: return false;
            }
        }

        /// <summary>
        /// A strict subset of IsCCT: the two controllers, without the CCT wall switch and touch
        /// switch.
        /// </summary>
        public static bool IsCCTController(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LMFC_LXI:
                case DeviceTypeEnum.LMLM_101:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Both MCA types also count as power-monitoring controllers with a load count of 1.
        /// </summary>
        public static bool IsMCADevice(this DeviceTypeEnum deviceType)
        {
            switch (deviceType)
            {
                case DeviceTypeEnum.LMSH_MCA140:
                case DeviceTypeEnum.LMSH_MCA173:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Both supply types are ShadeController by class, and IsEventDevice includes them.
        /// </summary>
        public static bool IsShadingPowerSupply(this DeviceTypeEnum deviceType)
        {
            switch (deviceType)
            {
                case DeviceTypeEnum.LMSH_PS602:
                case DeviceTypeEnum.LMSH_PS610: 
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// True for the six panel types and the five network types.
        /// </summary>
        public static bool IsPanelOrNetwork(this DeviceTypeEnum DeviceType)
        {
            return (((DeviceType).IsPanel()) || ((DeviceType).IsNetwork()));
        }

        /// <summary>
        /// Includes Hospitality_Dimmer, which has no device class, and LMSW_105, but not
        /// LMSW_105_CCT or the LMPD phase dimmers. Every wireless slim switch is counted as a
        /// dimmer here.
        /// </summary>
        public static bool IsDimmer(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LMSW_105:
                case DeviceTypeEnum.W_LMSW_605:
                case DeviceTypeEnum.LMDM_101:
                case DeviceTypeEnum.LMDM_601:
                case DeviceTypeEnum.W_LMSW_610_S:
                case DeviceTypeEnum.W_LMSW_611_S:
                case DeviceTypeEnum.W_LMSW_641_S:
                case DeviceTypeEnum.W_LMSW_622_S:
                case DeviceTypeEnum.W_LMSW_632_S:
                case DeviceTypeEnum.Hospitality_Dimmer: return true;
                default: return false;
            }
        }

        /// <summary>
        /// All seven shading switches are in the Switch class. They are split between
        /// IsSeries100Switch (SW101 to SW105) and IsSeries200Switch (SW211, SW241, SW222).
        /// </summary>
        public static bool IsShadingSwitch(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LMSH_SW101:
                case DeviceTypeEnum.LMSH_SW102:
                case DeviceTypeEnum.LMSH_SW104:
                case DeviceTypeEnum.LMSH_SW105:
                case DeviceTypeEnum.LMSH_SW211:
                case DeviceTypeEnum.LMSH_SW241:
                case DeviceTypeEnum.LMSH_SW222:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// The series list is not limited to the Switch class: it also holds LMPS_104, which is a
        /// PartitionModule, along with LMIO_101 and LMEQ_41.
        /// </summary>
        public static bool IsSeries100Switch(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LMSW_101:
                case DeviceTypeEnum.LMSW_102:
                case DeviceTypeEnum.LMSW_103:
                case DeviceTypeEnum.LMSW_104:
                case DeviceTypeEnum.LMSW_105:
                case DeviceTypeEnum.LMSW_108:
                case DeviceTypeEnum.LMSW_105_CCT:
                case DeviceTypeEnum.LMDM_101:
                case DeviceTypeEnum.LMSH_SW101:
                case DeviceTypeEnum.LMSH_SW102:
                case DeviceTypeEnum.LMSH_SW104:
                case DeviceTypeEnum.LMSH_SW105:
                case DeviceTypeEnum.LMTS_101_CCT:
                case DeviceTypeEnum.LMIO_101:
                case DeviceTypeEnum.LMEQ_41:
                case DeviceTypeEnum.LMPS_104:
                    return true;

                default: return false;
            }
        }

        /// <summary>
        /// Includes LMDW_211 and LMDW_220, which GetDeviceClass classes as WallMountedSensor rather
        /// than Switch.
        /// </summary>
        public static bool IsSeries200Switch(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LMSW_210:
                case DeviceTypeEnum.LMSW_211:
                case DeviceTypeEnum.LMSW_220:
                case DeviceTypeEnum.LMSW_241:
                case DeviceTypeEnum.LMSW_250:
                case DeviceTypeEnum.LMSH_SW211:
                case DeviceTypeEnum.LMSH_SW241:
                case DeviceTypeEnum.LMSW_222:
                case DeviceTypeEnum.LMSH_SW222:
                case DeviceTypeEnum.LMDW_211:
                case DeviceTypeEnum.LMDW_220:
                    return true;

                default: return false;
            }
        }

        /// <summary>
        /// LMGS_150 is the only touch screen, and it is a Switch by class.
        /// </summary>
        public static bool IsTouchScreen(this DeviceTypeEnum DeviceType)
        {
            switch(DeviceType) {
                case DeviceTypeEnum.LMGS_150: return true;
                default: return false;
            }
        }

        /// <summary>
        /// Every type here is also a series-200 switch. LMSW_210, LMSW_220, LMSW_250 and LMDW_220
        /// are the series-200 types left out.
        /// </summary>
        public static bool IsConfigurableActiveDim(this DeviceTypeEnum deviceType)
        {
            switch (deviceType)
            {
                case DeviceTypeEnum.LMSW_211:
                case DeviceTypeEnum.LMSW_241:
                case DeviceTypeEnum.LMSH_SW211:
                case DeviceTypeEnum.LMSH_SW241:
                case DeviceTypeEnum.LMSW_222:
                case DeviceTypeEnum.LMSH_SW222:                
                case DeviceTypeEnum.LMDW_211:
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// A superset of IsCCTController that adds the CCT wall switch and the CCT touch switch.
        /// </summary>
        public static bool IsCCT(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LMSW_105_CCT:
                case DeviceTypeEnum.LMTS_101_CCT:
                case DeviceTypeEnum.LMFC_LXI:
                case DeviceTypeEnum.LMLM_101:
                    return true;

                default: return false;
            }
        }

        /// <summary>
        /// Covers the three LMBC models. Only LMBC_650 among them is wireless, and IsGroupDevice
        /// treats it differently from the other two.
        /// </summary>
        public static bool IsLMBC(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LMBC_300:
                case DeviceTypeEnum.LMBC_600:
                case DeviceTypeEnum.LMBC_650: return true;
                default: return false;
            }
        }
        /// <summary>
        /// Mixes classes: Z_LMPC_100 is an OccupancySensor, WRC_20_1 is a NonDLMDevice, and the two
        /// Z_LM_Reed types have no device class.
        /// </summary>
        public static bool IsZigBee(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.Z_LM_ReedEnablePassiveIR:
                case DeviceTypeEnum.Z_LM_ReedEnable_Relay24v:
                case DeviceTypeEnum.WRC_20_1:
                case DeviceTypeEnum.Z_LMPC_100:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Matches a single type, which has no device class.
        /// </summary>
        public static bool IsHospitalityPlugDimmerSwitch(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.Hospitality_Plug_Dimmer_Switch: return true;
                default: return false;
            }
        }

        /// <summary>
        /// The two modules fall in different classes: LMIO_101 is a Switch and LMIO_102 is a
        /// PartitionModule.
        /// </summary>
        public static bool IsOtherModule(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LMIO_101:
                case DeviceTypeEnum.LMIO_102: return true;
                default: return false;
            }
        }

        /// <summary>
        /// Every type listed is also wireless. Other wireless types, such as the room controllers,
        /// the bridges and LMFS_601, are not treated as battery powered.
        /// </summary>
        public static bool IsBatteryDevice(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.W_LMSW_605:
                case DeviceTypeEnum.LMDM_601:
                case DeviceTypeEnum.W_LMSW_610_S:
                case DeviceTypeEnum.W_LMSW_611_S:
                case DeviceTypeEnum.W_LMSW_641_S:
                case DeviceTypeEnum.W_LMSW_622_S:
                case DeviceTypeEnum.W_LMPX_600:
                case DeviceTypeEnum.W_LMPC_600:
                case DeviceTypeEnum.LMDL_600:
                case DeviceTypeEnum.W_LMSW_632_S:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Panels and LMBC_650 return true whatever the firmware. LMBC_300 and LMBC_600 need
        /// firmware 7.0 or later; the firmware is read only for those two types. For example,
        /// LMBC_600 returns false with 6.9 and true with 7.0 or 7.0.1. A null firmware makes the
        /// comparison false.
        /// </summary>
        public static bool IsGroupDevice(this DeviceTypeEnum DeviceType, Version firmware)
        {
            var IsPanelWithVersion = DeviceType.IsPanel() || DeviceType == DeviceTypeEnum.LMBC_650;

            var BasWithVersion = (DeviceType == DeviceTypeEnum.LMBC_300 || DeviceType == DeviceTypeEnum.LMBC_600) && firmware >= new Version(7, 0);

            return IsPanelWithVersion || BasWithVersion;
        }

        /// <summary>
        /// Needs a wired type whose class is Switch or WallMountedSensor. For example, LMSW_101
        /// returns true and LMDW_211 returns true. W_LMSW_605 returns false because it is wireless,
        /// and LMPD_101 returns false because its class is Unknown.
        /// </summary>
        public static bool IsButtonEventCompatibleDevice(this DeviceTypeEnum deviceType)
        {
            return (!IsWireless(deviceType) && (GetDeviceClass(deviceType) == DeviceClassEnum.Switch || GetDeviceClass(deviceType) == DeviceClassEnum.WallMountedSensor));
        }

        /// <summary>
        /// True for the six panel types and the two shading power supplies.
        /// </summary>
        public static bool IsEventDevice(this DeviceTypeEnum DeviceType)
        {
            return (DeviceType.IsPanel() || DeviceType.IsShadingPowerSupply());
        }

        /// <summary>
        /// Counts ports only for network and junction types: 16, 8 or 5 for the network switches, 2
        /// for the LMJA types, and 1 for the modem, router, LMSM and bridge types. All others,
        /// panels included, get 0.
        /// </summary>
        public static int NumberOfPorts(this DeviceTypeEnum DeviceType)
        {
            switch (DeviceType)
            {
                case DeviceTypeEnum.LM_NetworkSwitch_16: return 16;
                case DeviceTypeEnum.LM_NetworkSwitch_8: return 8;
                case DeviceTypeEnum.LM_NetworkSwitch: return 5;

                case DeviceTypeEnum.LMJA_8125:
                case DeviceTypeEnum.LMJA_8300:
                case DeviceTypeEnum.LMJA: return 2;

                case DeviceTypeEnum.LM_Modem:
                case DeviceTypeEnum.LMSM_3E:
                case DeviceTypeEnum.LMSM_6E:
                case DeviceTypeEnum.LM_Router:
                case DeviceTypeEnum.LMBR_600:
                case DeviceTypeEnum.LMBR_650:
                    return 1;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Only passive-IR and ultrasonic types are listed with their own results. Because the Dual
        /// cases share the default branch, any type not named above returns Dual, including
        /// non-sensors such as switches.
        /// </summary>
        public static SensorTypeEnum GetSensorType(this DeviceTypeEnum deviceType)
        {
            switch (deviceType)
            {
                case DeviceTypeEnum.LMPC_100:
                case DeviceTypeEnum.LMPX_100:
                case DeviceTypeEnum.W_LMPX_600:
                case DeviceTypeEnum.LMPW_101:
                case DeviceTypeEnum.LMPW_102:
                case DeviceTypeEnum.W_LMPC_600:
                case DeviceTypeEnum.LMPD_102:                
                case DeviceTypeEnum.LMFS_601:
                    return SensorTypeEnum.PassiveIR;
                case DeviceTypeEnum.LMUC_100:
                case DeviceTypeEnum.LMUC_200:
                    return SensorTypeEnum.UltraSonic;
                case DeviceTypeEnum.LMDC_100:
                case DeviceTypeEnum.LMDX_100:
                case DeviceTypeEnum.LMIO_201:
                case DeviceTypeEnum.LMCC_100:
                case DeviceTypeEnum.LMDW_101:
                case DeviceTypeEnum.LMDW_102:
                case DeviceTypeEnum.LMDW_211:
                case DeviceTypeEnum.LMDW_220:
                case DeviceTypeEnum.Z_LMPC_100:
                case DeviceTypeEnum.Z_LM_ReedEnablePassiveIR:
                default:
                    return SensorTypeEnum.Dual;
            }
        }

        /// <summary>
        /// Returns true for nine types. Only three of the six plug-load types are listed;
        /// LMPL_201DK, LMPL_202DK and LMPL_611_20M fall to false.
        /// </summary>
        public static bool IsUnsupportedCourtesyDevice(this DeviceTypeEnum deviceType)
        {
            switch (deviceType)
            {
                case DeviceTypeEnum.LMOR_102:
                    return true;
                // Plug Load Controllers are not supported
                case DeviceTypeEnum.LMPL_111_20M:
                case DeviceTypeEnum.LMPL_101:
                case DeviceTypeEnum.LMPL_201:
                    return true;
                case DeviceTypeEnum.LMRC_101:
                case DeviceTypeEnum.LMRC_102:
                    return true;
                // MCA is not supported
                case DeviceTypeEnum.LMSH_MCA140:
                    return true;
                // Partitition modules are not supported
                case DeviceTypeEnum.LMPS_104:
                    return true;
                case DeviceTypeEnum.LMSH_MCA173:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Derived entirely from GetDeviceClass, so it follows any change to that mapping. For
        /// example, LMRC_111, LMPL_101, LMFS_601 and LMBC_300 return true, while LMSH_MCA140
        /// (ShadeController) and LMBR_600 (NonDLMDevice) return false.
        /// </summary>
        public static bool IsDeviceTypeReed(this DeviceTypeEnum dt)
        {
            var dc = dt.GetDeviceClass();
            return dc == DeviceClassEnum.RoomController
                || dc == DeviceClassEnum.PlugLoadController
                || dc == DeviceClassEnum.WirelessFixtureController
                || dc == DeviceClassEnum.BasModule;
        }


        /// <summary>
        /// Reads the PTPDeviceTypeAttribute placed on the enum member with this value. It returns
        /// PTP_DEV_UNDEFINED_E when the value is not a defined member or the member has no such
        /// attribute.
        /// </summary>
        public static PTP_DEVICE_TYPE GetPTPDeviceType(this DeviceTypeEnum deviceType)
        {
            PTP_DEVICE_TYPE ret = PTP_DEVICE_TYPE.PTP_DEV_UNDEFINED_E;
            Type type = deviceType.GetType();
            // An undefined value formats as a number, for which GetField finds no field. Passing
            // that null to GetCustomAttribute would throw, so this check skips the lookup.
            if (Enum.IsDefined(type, deviceType))
            {
                PTPDeviceTypeAttribute? attribute = Attribute.GetCustomAttribute(
                type.GetField(deviceType.ToString()),
                typeof(PTPDeviceTypeAttribute)) as PTPDeviceTypeAttribute;
                ret = attribute != null ? attribute.PTPDeviceType : ret;
            }
            return ret;
        }
    }
}
