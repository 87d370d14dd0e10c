namespace GARRIVAN.Bacnet;

/// <summary>
/// Device properties read and written here, in the two spellings the code uses (older names
/// without the PROP_ prefix). Description, location and firmware revision carry their BACnet
/// standard numbers; the others are proprietary properties of the device.
/// </summary>
public enum BacnetPropertyId : uint
{
    PROP_DESCRIPTION = 28,
    PROP_FIRMWARE_REVISION = 44,
    PROP_LOCATION = 58,
    PROP_SERIAL_NUMBER = 8600,
    PROP_PRODUCT_NUMBER = 8601,
    PROP_DATE_CODE = 8602,
    PROP_HARDWARE_VERSION = 8603,
    PROP_DEVICE_INSTANCE = 13001,
    PROP_NET_MAC_ADDRESS = 13004,
    PROP_NET_BAUD_RATE = 13005,
    PROP_NET_MAX_PRIMARIES = 13006,
    PROP_MAC_ADDRESS = 13007,
    PROP_REFRESH_MINUTES = 13008,
    PROP_SQUARE_FOOTAGE = 13009,

    DESCRIPTION = PROP_DESCRIPTION,
    FIRMWARE_REVISION = PROP_FIRMWARE_REVISION,
    LOCATION = PROP_LOCATION,
    MODEL_VERSION = PROP_PRODUCT_NUMBER,
    PORTMP_PRODUCTION_DATE = PROP_DATE_CODE,
    PORTMP_HARDWARE_REVISION = PROP_HARDWARE_VERSION,
}
