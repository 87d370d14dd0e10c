using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// UT 4 / DT 17 reserved LinkIDs would be 65533 - 65520 decimal, 0xFFFD - 0xFF10 hex
/// All GARRIVAN specific LinkID are 65535 to 65300 decimal, 0xFFFF - 0xFF14 hex
/// </summary>
public enum LinkIDReservations : int
{
    /// <summary>
    /// Triggered when the value changes
    /// </summary>
    [Description("On Change")]
	ON_CHANGE_LINKID = 3,


    /// <summary>
    /// Reboot LinkID
    /// </summary>
    [Description("Reboot Device")]
    REBOOT_LINKID = 4,


    /// <summary>
    /// Device Identification
    /// </summary>
    [Description("Identify Device")]
    IDENTIFY_LINKID = 5,


    /// <summary>
    /// Triggered when the battery level drops below an acceptable level
    /// </summary>
    [Description("Low Battery Alert")]
    LOW_BATTERY_ALERT_LINKID = 0xFFF9,


    /// <summary>
    /// Rocker One
    /// </summary>
    [Description("Rocker Down: Hold Release")]
    LMSW_DWN_HOLD_RELEASE_LINKID = 0xFFEF,


    /// <summary>
    /// Rocker One
    /// </summary>
    [Description("Rocker Up: Hold Release")]
    LMSW_UP_HOLD_RELEASE_LINKID = 0xFFEE,


    /// <summary>
    /// Rocker One
    /// </summary>
    [Description("Rocker Down: Hold")]
    LMSW_DWN_HOLD_LINKID = 0xFFED,


    /// <summary>
    /// Rocker One
    /// </summary>
    [Description("Rocker Up: Hold")]
    LMSW_UP_HOLD_LINKID = 0xFFEC,


    /// <summary>
    /// Rocker One
    /// </summary>
    [Description("Rocker Down: Double Tap")]
    LMSW_DWN_2PULSE_LINKID = 0xFFEB,


    /// <summary>
    /// Rocker One
    /// </summary>
    [Description("Rocker Up: Double Tap")]
    LMSW_UP_2PULSE_LINKID = 0xFFEA,


    /// <summary>
    /// Rocker One
    /// </summary>
    [Description("Rocker Down: Tap")]
    LMSW_DWN_PULSE_LINKID = 0xFFE9,


    /// <summary>
    /// Rocker One
    /// </summary>
    [Description("Rocker Up: Tap")]
    LMSW_UP_PULSE_LINKID = 0xFFE8,

    /// <summary>
    /// Rocker Two
    /// </summary>
    [Description("Rocker 2 Down: Hold")]
    LMSW_DWN2_HOLD_LINKID = 0xFF82,


    /// <summary>
    /// Rocker Two
    /// </summary>
    [Description("Rocker 2 Up: Hold")]
    LMSW_UP2_HOLD_LINKID = 0xFF83,


    /// <summary>
    /// Rocker Two
    /// </summary>
    [Description("Rocker 2 Down: Double Tap")]
    LMSW_DWN2_2PULSE_LINKID = 0xFF84,


    /// <summary>
    /// Rocker Two
    /// </summary>
    [Description("Rocker 2 Up: Double Tap")]
    LMSW_UP2_2PULSE_LINKID = 0xFF85,


    /// <summary>
    /// Rocker Two
    /// </summary>
    [Description("Rocker 2 Down: Tap")]
    LMSW_DWN2_PULSE_LINKID = 0xFF86,


    /// <summary>
    /// Rocker Two
    /// </summary>
    [Description("Rocker 2 Up: Tap")]
    LMSW_UP2_PULSE_LINKID = 0xFF87,


    /// <summary>
    /// Rocker Two
    /// </summary>
    [Description("Rocker 2 Down: Hold Release")]
    LMSW_DWN2_HOLD_RELEASE_LINKID = 0xFF88,


    /// <summary>
    /// Rocker Two
    /// </summary>
    [Description("Rocker 2 Up: Hold Release")]
    LMSW_UP2_HOLD_RELEASE_LINKID = 0xFF89,

    /// <summary>
    /// Button Four 
    /// </summary>
    [Description("Button 4: Tap")]
    LMSW_B4_PULSE_LINKID = 0xFFE7,


    /// <summary>
    /// Button Three
    /// </summary>
    [Description("Button 3: Tap")]
    LMSW_B3_PULSE_LINKID = 0xFFE6,


    /// <summary>
    /// Button Two 
    /// </summary>
    [Description("Button 2: Tap")]
    LMSW_B2_PULSE_LINKID = 0xFFE5,


    /// <summary>
    /// Button One
    /// </summary>
    [Description("Button 1: Tap")]
    LMSW_B1_PULSE_LINKID = 0xFFE4,


    /// <summary>
    /// Button Four
    /// </summary>
    [Description("Button 4: Hold")]
    LMSW_B4_HOLD_LINKID = 0xFFE2,


    /// <summary>
    /// Button Three
    /// </summary>
    [Description("Button 3: Hold")]
    LMSW_B3_HOLD_LINKID = 0xFFE1,


    /// <summary>
    /// Button Two 
    /// </summary>
    [Description("Button 2: Hold")]
    LMSW_B2_HOLD_LINKID = 0xFFE0,


    /// <summary>
    /// Button One
    /// </summary>
    [Description("Button 1: Hold")]
    LMSW_B1_HOLD_LINKID = 0xFFDF,


    /// <summary>
    /// Button One
    /// </summary>
    [Description("Button 1: Hold Release")]
    LMSW_B1_HOLD_RELEASE_LINKID = 0xFF8A,


    /// <summary>
    /// Button Two
    /// </summary>
    [Description("Button 2: Hold Release")]
    LMSW_B2_HOLD_RELEASE_LINKID = 0xFF8B,


    /// <summary>
    /// Button Three
    /// </summary>
    [Description("Button 3: Hold Release")]
    LMSW_B3_HOLD_RELEASE_LINKID = 0xFF8C,


    /// <summary>
    /// Button Four
    /// </summary>
    [Description("Button 4: Hold Release")]
    LMSW_B4_HOLD_RELEASE_LINKID = 0xFF8D,


    /// <summary>
    /// Reserved values hold their numbers so no other member reuses them.
    /// </summary>
    [Description("Reserved")]
    LMSW_RESERVED_LINKID_01 = 0xFFE3,


    /// <summary>
    /// LumaCAD sends this when the user presses the config button on LumaCAD
    /// </summary>
    [Description("Config Button Press")]
    LMSW_CONFIG_BUTTON_PRESS = 0xFFDE,


    /// <summary>
    /// Keeps 0xFFDD taken within the switch block.
    /// </summary>
    [Description("Reserved")]
    LMSW_RESERVED_LINKID_07 = 0xFFDD,


    /// <summary>
    /// Sits at 0xFFDC, between two reserved ids.
    /// </summary>
    [Description("Save Scene")]
    LMSW_SAVE_SCENE = 0xFFDC,


    /// <summary>
    /// Keeps 0xFFDB taken within the switch block.
    /// </summary>
    [Description("Reserved")]
    LMSW_RESERVED_LINKID_09 = 0xFFDB,


    /// <summary>
    /// Device Specific Overrides
    /// LMSW_610S
    /// </summary>
    [Description("Config Button Press")]
    LMSW610S_CONFIG_PULSE_LINKID = 0xFF7E,


    /// <summary>
    /// Device Specific Overrides
    /// LMSW_611S
    /// </summary>
    [Description("Config Button Press")]
    LMSW611S_CONFIG_PULSE_LINKID = 0xFF7F,

    
    /// <summary>
    /// Device Specific Overrides
    /// LMSW_641S
    /// </summary>
    [Description("Config Button Press")]
    LMSW641S_CONFIG_PULSE_LINKID = 0xFF80,


    /// <summary>
    /// Device Specific Overrides
    /// LMSW_622S
    /// </summary>
    [Description("Config Button Press")]
    LMSW622S_CONFIG_PULSE_LINKID = 0xFF81,

    /// <summary>
    /// Motion
    /// Sends LM base UPDATE in response to a motion push
    /// </summary>
    [Description("Motion Update")]
    LMPCPX_MOTION_UPDATE_LINKID = 0xFFDA,


    /// <summary>
    /// Config Button Press
    /// LMPX
    /// </summary>
    [Description("Config Button Press")]
    LMPX_CONFIG_PULSE_LINKID = 0xFFD9,


    /// <summary>
    /// Reserved ids 0xFFD8 and 0xFFD5 to 0xFFCF keep the sensor block whole.
    /// </summary>
    [Description("Reserved")]
    LMPCPX_RESERVED_LINKID_01 = 0xFFD8,


    /// <summary>
    /// Occupancy
    /// Sends Occupancy updates in response to occupancy returning
    /// </summary>
    [Description("Occupancy")]
    LMPX_OCCUPANCY_LINKID = 0xFFD7,


    /// <summary>
    /// Device Specific Overrides
    /// LMPC
    /// </summary>
    [Description("Config Button Press")]
    LMPC_CONFIG_PULSE_LINKID = 0xFFD6,


    [Description("Reserved")]
    LMPCPX_RESERVED_LINKID_04 = 0xFFD5,


    [Description("Reserved")]
    LMPCPX_RESERVED_LINKID_05 = 0xFFD4,


    [Description("Reserved")]
    LMPCPX_RESERVED_LINKID_06 = 0xFFD3,


    [Description("Reserved")]
    LMPCPX_RESERVED_LINKID_07 = 0xFFD2,


    [Description("Reserved")]
    LMPCPX_RESERVED_LINKID_08 = 0xFFD1,


    [Description("Reserved")]
    LMPCPX_RESERVED_LINKID_09 = 0xFFD0,


    [Description("Reserved")]
    LMPCPX_RESERVED_LINKID_10 = 0xFFCF,


    /// <summary>
    /// The LMDL block uses 0xFFCE down to 0xFFC3.
    /// </summary>
    [Description("Light Update")]
    LMDL_LIGHT_UPDATE_LINKID = 0xFFCE,


    /// <summary>
    /// Several members share the Config Button Press label, so the label alone does not identify
    /// the id.
    /// </summary>
    [Description("Config Button Press")]
    LMDL_CONFIG_PULSE_LINKID = 0xFFCD,


    [Description("Reserved")]
    LMDL_RESERVED_LINKID_01 = 0xFFCC,


    [Description("Reserved")]
    LMDL_RESERVED_LINKID_02 = 0xFFCB,


    [Description("Reserved")]
    LMDL_RESERVED_LINKID_03 = 0xFFCA,


    [Description("Reserved")]
    LMDL_RESERVED_LINKID_04 = 0xFFC9,


    [Description("Reserved")]
    LMDL_RESERVED_LINKID_05 = 0xFFC8,


    [Description("Reserved")]
    LMDL_RESERVED_LINKID_06 = 0xFFC7,


    [Description("Reserved")]
    LMDL_RESERVED_LINKID_07 = 0xFFC6,


    [Description("Reserved")]
    LMDL_RESERVED_LINKID_08 = 0xFFC5,


    [Description("Reserved")]
    LMDL_RESERVED_LINKID_09 = 0xFFC4,


    [Description("Reserved")]
    LMDL_RESERVED_LINKID_10 = 0xFFC3,


    /// <summary>
    /// Device Specific Overrides
    /// LMRC
    /// </summary>
    [Description("Config Button Press")]
    LMRC_CONFIG_PULSE_LINKID = 0xFFC2,


    /// <summary>
    /// Generic LinkID
    /// Used when LumaCAD manually triggers a normal hours event
    /// </summary>
    [Description("Transition To Normal Hours")]
    ToNormalHours = 0xFF78,


    /// <summary>
    /// Generic LinkID
    /// Used when LumaCAD manually triggers an after hours event
    /// </summary>
    [Description("Transition To After Hours")]
    ToAfterHours = 0xFF79,


    /// <summary>
    /// Load Shed Handler
    /// </summary>
    [Description("Load Shed Handler")]
    ADR_LOAD_SHED = 0xFF75,


    /// <summary>
    /// Broadcasting Device Firmware Version
    /// </summary>
    [Description("Device Firmware Version")]
    DEVICE_FIRMWARE_VERSION_LINKID = 0xFF96
}; 
