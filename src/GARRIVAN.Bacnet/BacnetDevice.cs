/*
 * Holds what is known about one discovered device: a fixed address plus instance, vendor, model,
 * version and status values that callers fill in. Two firmware bytes combine into a 16-bit number
 * that decides the bootloader and support checks. Display and ToString format these values into
 * one line of text.
 */
using System.IO.BACnet;

namespace GARRIVAN.Bacnet;

public class BacnetDevice
{
    private readonly BacnetAddress address;

    private uint deviceInstance;
    private uint vendorID;
    private byte firmwareInterface;     //Firmware interface
    private byte firmwareFeatures;      //Firmware feature version

    private string vendorName = "";
    private string modelName = "";
    private string firmwareVersion = "";
    private string discoveryStatus = "";

    public BacnetDevice(BacnetAddress adr, uint deviceInstance, uint vendorID)
    {
        this.address = adr;
        this.deviceInstance = deviceInstance;
        this.vendorID = vendorID;
        // IsSupported is not set here and keeps its default of false.
        IsBootloader = false;
    }

    public uint DeviceInstance
    {
        get
        {
            return deviceInstance;
        }
        set
        {
            deviceInstance = value;
        }
    }

    public BacnetAddress Address
    {
        get
        {
            return this.address;
        }
    }

    public string ModelName
    {
        get
        {
            return modelName;
        }
        set
        {
            modelName = value;
        }
    }

    public uint VendorID
    {
        get
        {
            return vendorID;
        }
        set
        {
            vendorID = value;
        }
    }

    public string VendorName
    {
        get
        {
            return vendorName;
        }
        set
        {
            vendorName = value;
        }
    }

    public void SetVersion(byte fwInterface, byte fwFeature)
    {
        this.firmwareInterface = fwInterface;
        this.firmwareFeatures = fwFeature;
    }

    public ushort FirmwareVer
    {
        get
        {
            // Interface byte is the high byte and feature byte the low one, e.g. interface 6 and
            // features 13 give 0x060D (1549).
            return (ushort)((firmwareInterface << 8) | firmwareFeatures);
        }
    }

    public byte FirmwareInterface
    {
        get
        {
            return firmwareInterface;
        }
    }

    public byte FirmwareFeatures
    {
        get
        {
            return firmwareFeatures;
        }
    }

    public string FirmwareVersion
    {
        get
        {
            return firmwareVersion;
        }
        set
        {
            firmwareVersion = value;
        }
    }

    public string DiscoveryStatus
    {
        get
        {
            return discoveryStatus;
        }
        set
        {
            discoveryStatus = value;
        }
    }

    public bool IsBootloaderVer
    {
        get
        {
            // True whenever the interface byte is 0 or 1.
            return FirmwareVer < 0x200;
        }
    }

    public bool IsBootloader { get; set; }

    public bool IsSupported { get; set; }

    public bool FullySupported
    {
        get
        {
            // Strictly greater, e.g. 0x060D is fully supported but 0x060C is not.
            return FirmwareVer > 0x60C;
        }
    }

    public string Display
    {
        get
        {
            // Stays "-1" without a routed source; otherwise each address byte is appended as three
            // decimal digits, e.g. bytes 10 and 1 give "010001".
            string sRouteTo = "-1";

            if (Address?.RoutedSource != null)
            {
                sRouteTo = "";
                for (int i = 0; i < Address.RoutedSource.adr.Length; i++)
                    sRouteTo = string.Format("{0}{1:D3}", sRouteTo, Address.RoutedSource.adr[i]);
            }
            // A non-empty firmware string selects the firmware formats, where full support wins
            // over bootloader and anything else is marked limited; without it, vendor and model
            // are shown. The instance is zero-padded to seven digits.
            if (FirmwareVersion != string.Empty)
            {
                if (FullySupported == true)
                    return string.Format("[{0:D7}:{4}] {1} (f/w={2}) {3}", DeviceInstance, ModelName, FirmwareVersion, discoveryStatus, sRouteTo);
                else if (IsBootloader == true)
                    return string.Format("[{0:D7}:{4}] {1} (f/w={2} BL) {3}", DeviceInstance, ModelName, FirmwareVersion, discoveryStatus, sRouteTo);
                else
                    return string.Format("[{0:D7}:{4}] {1} (f/w={2} limited) {3}", DeviceInstance, ModelName, FirmwareVersion, discoveryStatus, sRouteTo);
            }
            else
                return string.Format("[{0:D7}:{4}] {1} {2} {3}", DeviceInstance, VendorName, ModelName, DiscoveryStatus, sRouteTo);
        }
    }

    public override string ToString()
    {
        return Display;
    }
}
