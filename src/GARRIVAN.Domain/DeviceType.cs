using GARRIVAN.DeviceTypes.Enums;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Legacy device type names still used by the domain code; each equals its current device type code.
/// </summary>
public enum DeviceType
{
    MCA140 = DeviceTypeEnum.LMSH_MCA140,
    BACNET_ROUTER = DeviceTypeEnum.LM_Router
}
