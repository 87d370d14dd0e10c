// Stand-in for the BACnet library System.IO.BACnet (not served here): the enums the code and the
// stand-in client and device use, with the numbers of the BACnet standard.
namespace System.IO.BACnet
{
    [Flags]
    public enum BacnetPduTypes : byte
    {
        PDU_TYPE_CONFIRMED_SERVICE_REQUEST = 0x00,
        SEGMENTED_MESSAGE = 0x08,
        PDU_TYPE_UNCONFIRMED_SERVICE_REQUEST = 0x10,
        PDU_TYPE_SIMPLE_ACK = 0x20,
        PDU_TYPE_COMPLEX_ACK = 0x30,
        PDU_TYPE_SEGMENT_ACK = 0x40,
        PDU_TYPE_ERROR = 0x50,
        PDU_TYPE_REJECT = 0x60,
        PDU_TYPE_ABORT = 0x70,
        PDU_TYPE_MASK = 0xF0,
    }

    public enum BacnetConfirmedServices : byte
    {
        SERVICE_CONFIRMED_ATOMIC_WRITE_FILE = 7,
        SERVICE_CONFIRMED_READ_PROPERTY = 12,
        SERVICE_CONFIRMED_WRITE_PROPERTY = 15,
        SERVICE_CONFIRMED_REINITIALIZE_DEVICE = 20,
    }

    public enum BacnetUnconfirmedServices : byte
    {
        SERVICE_UNCONFIRMED_I_AM = 0,
        SERVICE_UNCONFIRMED_PRIVATE_TRANSFER = 4,
        SERVICE_UNCONFIRMED_WHO_IS = 8,
    }

    public enum BacnetMaxSegments : byte
    {
        MAX_SEG0 = 0x00,
    }

    public enum BacnetMaxAdpu : byte
    {
        MAX_APDU1476 = 0x05,
    }

    public enum BacnetAbortReason : byte
    {
        ABORT_REASON_OTHER = 0,
        ABORT_REASON_SEGMENTATION_NOT_SUPPORTED = 4,
    }

    public enum BacnetRejectReason : byte
    {
        REJECT_REASON_OTHER = 0,
        REJECT_REASON_UNRECOGNIZED_SERVICE = 9,
    }

    public enum BacnetErrorClasses : uint
    {
        ERROR_CLASS_DEVICE = 0,
        ERROR_CLASS_OBJECT = 1,
        ERROR_CLASS_PROPERTY = 2,
        ERROR_CLASS_SERVICES = 5,
    }

    public enum BacnetErrorCodes : uint
    {
        ERROR_CODE_OTHER = 0,
        ERROR_CODE_UNKNOWN_OBJECT = 31,
        ERROR_CODE_UNKNOWN_PROPERTY = 32,
    }

    public enum BacnetSegmentations : uint
    {
        SEGMENTATION_BOTH = 0,
        SEGMENTATION_NONE = 3,
    }

    public enum BacnetReinitializedStates : uint
    {
        BACNET_REINIT_COLDSTART = 0,
        BACNET_REINIT_WARMSTART = 1,
    }

    public enum BacnetObjectTypes : uint
    {
        OBJECT_DEVICE = 8,
        OBJECT_FILE = 10,
    }

    public enum BacnetApplicationTags : byte
    {
        BACNET_APPLICATION_TAG_UNSIGNED_INT = 2,
        BACNET_APPLICATION_TAG_SIGNED_INT = 3,
        BACNET_APPLICATION_TAG_OCTET_STRING = 6,
        BACNET_APPLICATION_TAG_CHARACTER_STRING = 7,
        BACNET_APPLICATION_TAG_ENUMERATED = 9,
        BACNET_APPLICATION_TAG_OBJECT_ID = 12,
    }
}
