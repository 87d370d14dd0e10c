/*
 * Load selection as an int from 0 to 6; each member names a set of loads, and some sets overlap,
 * such as CCT loads and all loads.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

public enum LoadControlEnum : int
{
    [Description("All Non-Shading Loads")]
    AllNonShadingLoads = 0,

    [Description("Lighting Loads")]
    LightingLoads = 1,

    [Description("Plug Loads")]
    PlugLoads = 2,

    [Description("CCT Loads")]
    CCTLoads = 3,

    [Description("ALL Non-CCT Loads")]
    AllNonCCTLoads = 4,

    [Description("Shading Loads")]
    ShadingLoads = 5,

    [Description("ALL Loads")]
    AllLoads = 6
}; 
