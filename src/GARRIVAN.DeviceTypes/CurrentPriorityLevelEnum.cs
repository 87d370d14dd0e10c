/*
 * Priority levels 0 to 17 as int values, with one member per level and no gaps; each Description
 * begins with its level number.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// These values correspond to the those found under Priority in LumaCAD and are used in the link packets
/// </summary>
public enum CurrentPriorityLevelEnum : int
{
    [Description("0 Override")]
    Level_00_Override = 0,


    [Description("1 Manual Life Safety")]
    Level_01_ManualLifeSaftey = 1,
    
    
    [Description("2 Force On")]
    Level_02_ForceOn = 2,
    
    
    [Description("3 Force Off")]
    Level_03_ForceOff = 3,


    /// <summary>
    /// Levels 4, 9, 11, 12 and 14 to 16 have no named role but stay as members, so every number
    /// from 0 to 17 maps to one member.
    /// </summary>
    [Description("4 Unused")]
    Level_04 = 4,


    [Description("5 Shed")]
    Level_05_Shed = 5,


    [Description("6 Grace")]
    Level_06_Grace = 6,


    [Description("7 Daylighting")]
    Level_07_Daylighting = 7,


    [Description("8 Manual Override")]
    Level_08_Override = 8,

    
    [Description("9 Unused")]
    Level_09 = 9,


    [Description("10 Common Area")]
    Level_10_Common = 10,


    [Description("11 Unused")]
    Level_11 = 11,


    [Description("12 Unused")]
    Level_12 = 12,


    [Description("13 Clean")]
    Level_13_Clean = 13,


    [Description("14 Unused")]
    Level_14 = 14,
    
    
    [Description("15 Unused")]
    Level_15 = 15,


    [Description("16 Unused")]
    Level_16 = 16,


    /// <summary>
    /// Default is the highest number, 17, and the last level.
    /// </summary>
    [Description("17 Default")]
    Level_17_Default = 17
};
