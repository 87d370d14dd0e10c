/*
 * Defines a fixed set of named skills, each tagged with a display description, a numeric address
 * and the device types it applies to. The three attributes are the only data here, and they can be
 * read back by reflection on each member. No member has an explicit value, so each member's
 * integer value is its position in the list, starting at 0.
 */
namespace GARRIVAN.DeviceTypes.Enums
{
    /// <summary>
    /// Because values are positional, inserting, removing or reordering members changes the
    /// integers of every later member, which matters wherever those integers are stored or sent.
    /// The default value, default(WirelessDeviceSkill), is coap_send_action (0), not None.
    /// </summary>
    public enum WirelessDeviceSkill
    {
        /// <summary>
        /// Several addresses, such as 4195232833 and 3149869893, are above int.MaxValue, so the
        /// Address attribute's parameter cannot be int. Each address in this enum is distinct, so
        /// an address identifies exactly one member.
        /// </summary>
        [System.ComponentModel.Description("Coap Send Action")]
        [Address(1805805877)]
        [Devices([
            DeviceTypeEnum.W_LMRC_611_MCC,
            DeviceTypeEnum.W_LMRC_611_MCC_A,
            DeviceTypeEnum.LMRC_611_16M,
            DeviceTypeEnum.LMRC_611_16M_A,
            DeviceTypeEnum.LMPL_611_20M,
            DeviceTypeEnum.LMBC_650,
            DeviceTypeEnum.LMFS_601])
        ]
        coap_send_action,

        /// <summary>
        /// Mac_Action has the same six device types as coap_send_action except LMBC_650.
        /// </summary>
        [System.ComponentModel.Description("Mac Action")]
        [Address(2487311878)]
        [Devices([
            DeviceTypeEnum.W_LMRC_611_MCC,
            DeviceTypeEnum.W_LMRC_611_MCC_A,
            DeviceTypeEnum.LMRC_611_16M,
            DeviceTypeEnum.LMRC_611_16M_A,
            DeviceTypeEnum.LMPL_611_20M,
            DeviceTypeEnum.LMFS_601])
        ]
        Mac_Action,

        /// <summary>
        /// The description text and the member name differ here, so code matching on the
        /// description must use "Go To Level" rather than the member name.
        /// </summary>
        [System.ComponentModel.Description("Go To Level")]
        [Address(3149869893)]
        [Devices([
            DeviceTypeEnum.W_LMRC_611_MCC,
            DeviceTypeEnum.W_LMRC_611_MCC_A,
            DeviceTypeEnum.LMRC_611_16M,
            DeviceTypeEnum.LMRC_611_16M_A,
            DeviceTypeEnum.LMPL_611_20M,
            DeviceTypeEnum.LMFS_601])
        ]
        Set_Manual_Duty,

        [System.ComponentModel.Description("Go To Level with Priority")]
        [Address(2340356869)]
        [Devices([
            DeviceTypeEnum.W_LMRC_611_MCC,
            DeviceTypeEnum.W_LMRC_611_MCC_A,
            DeviceTypeEnum.LMRC_611_16M,
            DeviceTypeEnum.LMRC_611_16M_A,
            DeviceTypeEnum.LMPL_611_20M,
            DeviceTypeEnum.LMFS_601])
        ]
        Priority_Dim,

        /// <summary>
        /// Set_Auto_Duty omits LMPL_611_20M, which the neighbouring Go To Level members include.
        /// Its list also names LMRC_611_16M_A before LMRC_611_16M, so the order within a Devices
        /// list carries no meaning to rely on.
        /// </summary>
        [System.ComponentModel.Description("Go To Level with Daylighting")]
        [Address(1321005812)]
        [Devices([
            DeviceTypeEnum.W_LMRC_611_MCC,
            DeviceTypeEnum.W_LMRC_611_MCC_A,
            DeviceTypeEnum.LMRC_611_16M_A,
            DeviceTypeEnum.LMRC_611_16M,
            DeviceTypeEnum.LMFS_601])
        ]
        Set_Auto_Duty,

        [System.ComponentModel.Description("Go To Last Level")]
        [Address(4195232833)]
        [Devices([
            DeviceTypeEnum.W_LMRC_611_MCC,
            DeviceTypeEnum.W_LMRC_611_MCC_A,
            DeviceTypeEnum.LMRC_611_16M,
            DeviceTypeEnum.LMRC_611_16M_A,
            DeviceTypeEnum.LMPL_611_20M,
            DeviceTypeEnum.LMFS_601])
        ]
        Set_Previous_Duty,

        [System.ComponentModel.Description("Toggle")]
        [Address(3284067067)]
        [Devices([
            DeviceTypeEnum.W_LMRC_611_MCC,
            DeviceTypeEnum.W_LMRC_611_MCC_A,
            DeviceTypeEnum.LMRC_611_16M,
            DeviceTypeEnum.LMRC_611_16M_A,
            DeviceTypeEnum.LMPL_611_20M,
            DeviceTypeEnum.LMFS_601])
        ]
        Toggle_Output,

        [System.ComponentModel.Description("Toggle Dim")]
        [Address(1479066397)]
        [Devices([
            DeviceTypeEnum.W_LMRC_611_MCC,
            DeviceTypeEnum.W_LMRC_611_MCC_A,
            DeviceTypeEnum.LMRC_611_16M,
            DeviceTypeEnum.LMRC_611_16M_A,
            DeviceTypeEnum.LMPL_611_20M,
            DeviceTypeEnum.LMFS_601])
        ]
        Toggle_Dim,

        [System.ComponentModel.Description("Motion Update")]
        [Address(1800871528)]
        [Devices([
            DeviceTypeEnum.W_LMRC_611_MCC,
            DeviceTypeEnum.W_LMRC_611_MCC_A,
            DeviceTypeEnum.LMRC_611_16M,
            DeviceTypeEnum.LMRC_611_16M_A,
            DeviceTypeEnum.LMPL_611_20M,
            DeviceTypeEnum.LMFS_601])
        ]
        Motion_Update,

        /// <summary>
        /// Light_Update includes LMBC_650 and leaves out LMPL_611_20M, the reverse of Motion_Update
        /// just above.
        /// </summary>
        [System.ComponentModel.Description("Daylighting Update")]
        [Address(2018090765)]
        [Devices([
            DeviceTypeEnum.W_LMRC_611_MCC,
            DeviceTypeEnum.W_LMRC_611_MCC_A,
            DeviceTypeEnum.LMRC_611_16M,
            DeviceTypeEnum.LMRC_611_16M_A,
            DeviceTypeEnum.LMBC_650,
            DeviceTypeEnum.LMFS_601])
        ]
        Light_Update,

        /// <summary>
        /// Set_Normal_Hours_Mode shares its description with Transition_To_Normal_Hours further
        /// down, but their addresses and device lists differ, so a description alone does not pick
        /// out one member.
        /// </summary>
        [System.ComponentModel.Description("Transition to Normal Hours")]
        [Address(3235861171)]
        [Devices([
            DeviceTypeEnum.W_LMRC_611_MCC,
            DeviceTypeEnum.W_LMRC_611_MCC_A,
            DeviceTypeEnum.LMRC_611_16M,
            DeviceTypeEnum.LMRC_611_16M_A,
            DeviceTypeEnum.LMPL_611_20M,
            DeviceTypeEnum.LMFS_601])
        ]
        Set_Normal_Hours_Mode,

        [System.ComponentModel.Description("Transition to After Hours")]
        [Address(1228716198)]
        [Devices([
            DeviceTypeEnum.W_LMRC_611_MCC,
            DeviceTypeEnum.W_LMRC_611_MCC_A,
            DeviceTypeEnum.LMRC_611_16M,
            DeviceTypeEnum.LMRC_611_16M_A,
            DeviceTypeEnum.LMPL_611_20M,
            DeviceTypeEnum.LMFS_601])
        ]
        Set_After_Hours_Mode,

        /// <summary>
        /// Set_Manual_IRB, the first member of the run through Occupancy_IRB, is tagged for
        /// LMBC_650 alone. A filter by device type returns this run only for that device.
        /// </summary>
        [System.ComponentModel.Description("Irb Go To Level")]
        [Address(872210378)]
        [Devices([DeviceTypeEnum.LMBC_650])]
        Set_Manual_IRB,

        [System.ComponentModel.Description("Irb Toggle")]
        [Address(2114275609)]
        [Devices([DeviceTypeEnum.LMBC_650])]
        Set_Toggle_IRB,

        [System.ComponentModel.Description("Irb Go To Level - Shading")]
        [Address(659197073)]
        [Devices([DeviceTypeEnum.LMBC_650])]
        Set_Manual_IRB_Shading,

        [System.ComponentModel.Description("Irb Toggle - Shading")]
        [Address(2973657665)]
        [Devices([DeviceTypeEnum.LMBC_650])]
        Set_Toggle_IRB_Shading,

        [System.ComponentModel.Description("Irb Ramp Stop")]
        [Address(913662877)]
        [Devices([DeviceTypeEnum.LMBC_650])]
        Set_Ramp_Stop_IRB,

        [System.ComponentModel.Description("Irb CCT Go To Level")]
        [Address(397823300)]
        [Devices([DeviceTypeEnum.LMBC_650])]
        Set_CCT_IRB,

        [System.ComponentModel.Description("Irb Scene")]
        [Address(2251701515)]
        [Devices([DeviceTypeEnum.LMBC_650])]
        Scene_Irb,

        [System.ComponentModel.Description("Irb Operating Mode")]
        [Address(2606170118)]
        [Devices([DeviceTypeEnum.LMBC_650])]
        Room_Mode,

        [System.ComponentModel.Description("Irb Motion")]
        [Address(765873911)]
        [Devices([DeviceTypeEnum.LMBC_650])]
        Motion_Irb,

        [System.ComponentModel.Description("Irb Occupancy")]
        [Address(2449256216)]
        [Devices([DeviceTypeEnum.LMBC_650])]
        Occupancy_IRB,

        /// <summary>
        /// None carries none of the three attributes, so a reflection lookup of Description,
        /// Address or Devices on it finds nothing. Its positional value is 22, because twenty-two
        /// members come before it.
        /// </summary>
        None,

        /// <summary>
        /// Ramp_Up starts a run of members that pass an empty Devices list. A filter by device type
        /// matches none of them, yet each still has its own description and address.
        /// </summary>
        [System.ComponentModel.Description("Ramp Load Up")]
        [Address(1344404329)]
        [Devices([])]
        Ramp_Up,

        [System.ComponentModel.Description("Ramp Load Down")]
        [Address(4197047099)]
        [Devices([])]
        Ramp_Down,

        [System.ComponentModel.Description("Ramp Load Stop")]
        [Address(1229311572)]
        [Devices([])]
        Ramp_Stop,

        [System.ComponentModel.Description("Config Button Toggle")]
        [Address(2791182127)]
        [Devices([])]
        Config_Toggle,

        [System.ComponentModel.Description("Reboot Device")]
        [Address(624645436)]
        [Devices([])]
        Reboot_Device,

        [System.ComponentModel.Description("Identify Device")]
        [Address(2735205957)]
        [Devices([])]
        Identify_Device,

        [System.ComponentModel.Description("Transition to Normal Hours")]
        [Address(791203179)]
        [Devices([])]
        Transition_To_Normal_Hours,

        /// <summary>
        /// Transition_To_After_Hours has the same description as Set_After_Hours_Mode but a
        /// different address and no device types.
        /// </summary>
        [System.ComponentModel.Description("Transition to After Hours")]
        [Address(2555332881)]
        [Devices([])]
        Transition_To_After_Hours,

        [System.ComponentModel.Description("Scene Button Save Handler")]
        [Address(3154049791)]
        [Devices([])]
        Scene_Button_Save_Handler,

        [System.ComponentModel.Description("Device Battery Status")]
        [Address(4038609258)]
        [Devices([])]
        Device_Battery_Status,

        /// <summary>
        /// On_Change lists all seven device types that appear anywhere in this enum. The blank line
        /// inside the collection expression has no effect on its contents.
        /// </summary>
        [System.ComponentModel.Description("On Change")]
        [Address(308164177)]
        [Devices([
            DeviceTypeEnum.W_LMRC_611_MCC,
            DeviceTypeEnum.W_LMRC_611_MCC_A,
            DeviceTypeEnum.LMRC_611_16M,
            DeviceTypeEnum.LMRC_611_16M_A,
            DeviceTypeEnum.LMPL_611_20M,

            DeviceTypeEnum.LMBC_650,
            DeviceTypeEnum.LMFS_601
        ])]
        On_Change,

        [System.ComponentModel.Description("Device Firmware Version")]
        [Address(2825443569)]
        [Devices([])]
        Device_Firmware_Version,

        /// <summary>
        /// Load_Shed carries the same seven device types as On_Change.
        /// </summary>
        [System.ComponentModel.Description("Load Shed")]
        [Address(3293819405)]
        [Devices([
            DeviceTypeEnum.W_LMRC_611_MCC,
            DeviceTypeEnum.W_LMRC_611_MCC_A,
            DeviceTypeEnum.LMRC_611_16M,
            DeviceTypeEnum.LMRC_611_16M_A,
            DeviceTypeEnum.LMPL_611_20M,
            DeviceTypeEnum.LMBC_650,
            DeviceTypeEnum.LMFS_601
        ])]
        Load_Shed,

        /// <summary>
        /// Group_Motion_Update matches Motion_Update's six device types, LMBC_650 excluded. As the
        /// last member, it can be appended after without shifting any existing value.
        /// </summary>
        [System.ComponentModel.Description("Group Motion Update")]
        [Address(935155702)]
        [Devices([
            DeviceTypeEnum.W_LMRC_611_MCC,
            DeviceTypeEnum.W_LMRC_611_MCC_A,
            DeviceTypeEnum.LMRC_611_16M,
            DeviceTypeEnum.LMRC_611_16M_A,
            DeviceTypeEnum.LMPL_611_20M,
            DeviceTypeEnum.LMFS_601
        ])]
        Group_Motion_Update
    }
}
