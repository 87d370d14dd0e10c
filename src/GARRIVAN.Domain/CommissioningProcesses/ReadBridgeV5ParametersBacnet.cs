/*
 * Pulls a bridge device's identity and network settings over BACnet into the domain model. Execute
 * creates one ReadBacnetParameter per property of the device object and awaits each read before
 * starting the next, in a fixed sequence. When a read succeeds, its first value is turned into
 * text and parsed into the Device, its WiredBacnetIdentity or its single IBridge component. A
 * failed read or an unparsable value leaves that field as it was and does not stop the sequence.
 * The network address and baud settings are skipped for group scanners.
 */
using System.Threading;
using GARRIVAN.Bacnet;
using GARRIVAN.Domain.Components.DeviceComponents;
using System;
using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;
using System.Text;
using System.IO.BACnet;
using System.Linq;
using System.Threading.Tasks;
using BacnetPropertyId = GARRIVAN.Bacnet.BacnetPropertyId;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class ReadBridgeV5ParametersBacnet : ICommissioningProcess
    {
        private readonly Device device;
        private readonly IBacnetConnection connection;
        private readonly IBridge bridge;
        public ReadBridgeV5ParametersBacnet(Device device, IBacnetConnection connection)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            // Single throws unless the device has exactly one IBridge component, so construction
            // fails early for other devices.
            this.bridge = device.GetComponents<IBridge>().Single();
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            // Cancellation is checked only here; after this the token is just passed to each read.
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new System.Threading.Tasks.TaskCanceledException();
            }

            WiredBacnetIdentity identity = device.Identity as WiredBacnetIdentity;

            // Firmware version
            ReadBacnetParameter readFirmware = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_FIRMWARE_REVISION, connection);
            if (await readFirmware.Execute(progress, token))
            {
                // The firmware revision text is parsed by Version, so it needs at least
                // major.minor form, such as 5.2.
                device.FirmwareVersion = new Version(readFirmware.BacnetValues.First().Value.ToString());
            }

            // Product number.datecode
            ReadBacnetParameter readProductNumber = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE,
                BacnetPropertyId.PROP_PRODUCT_NUMBER, connection);
            if (await readProductNumber.Execute(progress, token))
            {
                // The stored date code is the product number, a dot, then the date code: 1234 and
                // 2210 give 1234.2210.
                StringBuilder dateCode = new StringBuilder();
                dateCode.Append(readProductNumber.BacnetValues.First().Value);
                dateCode.Append(".");
                ReadBacnetParameter readDateCode = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE,
                    BacnetPropertyId.PROP_DATE_CODE, connection);
                if (await readDateCode.Execute(progress, token))
                {
                    dateCode.Append(readDateCode.BacnetValues.First().Value);
                    // DateCode is set only when both reads succeed; if the date read fails, the
                    // product number already appended is discarded.
                    device.DateCode = dateCode.ToString();
                }
            }

            // Hardware version
            ReadBacnetParameter readHardwareVersion = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_HARDWARE_VERSION, connection);
            if (await readHardwareVersion.Execute(progress, token))
            {
                var result = readHardwareVersion.BacnetValues.First().Value.ToString();
                // A bare number like 3 becomes version 3.0, because Version's string constructor
                // needs at least two parts; dotted text such as 3.1 is parsed directly.
                if (!result.Contains('.'))
                {
                    device.HardwareVersion = new Version(int.Parse(result), 0);
                }
                else
                {
                    device.HardwareVersion = new Version(readHardwareVersion.BacnetValues.First().Value.ToString());
                }
            }

            // Device description
            ReadBacnetParameter readDescription = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_DESCRIPTION, connection);
            if (await readDescription.Execute(progress, token))
            {
                // Description and location are stored as the text of the first returned value,
                // with no length check on this side.
                identity.Description = readDescription.BacnetValues.First().Value.ToString();
            }

            // Device location
            ReadBacnetParameter readLocation = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_LOCATION, connection);
            if (await readLocation.Execute(progress, token))
            {
                identity.Location = readLocation.BacnetValues.First().Value.ToString();
            }

            // Serial number (8600)
            ReadBacnetParameter readSerialNumber = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, GARRIVAN.Bacnet.BacnetPropertyId.PROP_SERIAL_NUMBER, connection);
            if (await readSerialNumber.Execute(progress, token))
            {
                string result = readSerialNumber.BacnetValues.First().Value.ToString();
                // Serial numbers that do not parse as uint, such as negative or non-numeric text,
                // are ignored.
                if (uint.TryParse(result, out uint serial)) identity.SerialNumber = serial;
            }

            // Device instance (13001)
            ReadBacnetParameter readDeviceInstance = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_DEVICE_INSTANCE , connection);
            if (await readDeviceInstance.Execute(progress, token))
            {
                string result = readDeviceInstance.BacnetValues.First().Value.ToString();
                if (int.TryParse(result, out int i)) identity.DeviceInstance = i;
            }

            // GroupScanner devices skip the MAC, network MAC, baud rate and max-primaries reads,
            // leaving those bridge values unchanged.
            if (device.DeviceType != DeviceTypeEnum.GroupScanner)
            {
                // MAC address (13007)
                ReadBacnetParameter readMacAddress = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_MAC_ADDRESS, connection);
                if (await readMacAddress.Execute(progress, token))
                {
                    string result = readMacAddress.BacnetValues.First().Value.ToString();
                    // Each network value must parse as a byte, 0 to 255; anything else, such as
                    // 300, leaves the bridge field unchanged.
                    if (byte.TryParse(result, out byte b)) bridge.ActualMACAddress = b;
                }

                // Net MAC address (13004)
                ReadBacnetParameter readNetMacAddress = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_NET_MAC_ADDRESS, connection);
                if (await readNetMacAddress.Execute(progress, token))
                {
                    string result = readNetMacAddress.BacnetValues.First().Value.ToString();
                    if (byte.TryParse(result, out byte b)) bridge.NetMACAddress = b;
                }

                // Net baud rate (13005)
                ReadBacnetParameter readNetBaudRate = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_NET_BAUD_RATE, connection);
                if (await readNetBaudRate.Execute(progress, token))
                {
                    string result = readNetBaudRate.BacnetValues.First().Value.ToString();
                    if (byte.TryParse(result, out byte b))
                    {
                        try
                        {
                            // The byte is stored as NetBAUDRateEnum by a direct cast, so the
                            // number read becomes the enum's underlying value.
                            bridge.NetBAUDRate = (NetBAUDRateEnum)b;
                        }
                        catch (InvalidCastException) { }
                    }
                }

                // Net max primaries (13006)
                ReadBacnetParameter readNetMaxPrimaries = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_NET_MAX_PRIMARIES, connection);
                if (await readNetMaxPrimaries.Execute(progress, token))
                {
                    string result = readNetMaxPrimaries.BacnetValues.First().Value.ToString();
                    if (byte.TryParse(result, out byte b)) bridge.NetMaxPrimaries = b;
                }
            }

            // Refresh time (13008)
            ReadBacnetParameter readRefreshMinutes = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE,
                BacnetPropertyId.PROP_REFRESH_MINUTES, connection);
            // The value must fit in a byte (0 to 255) or it is ignored.
            if (await readRefreshMinutes.Execute(progress, token))
            {
                string result = readRefreshMinutes.BacnetValues.First().Value.ToString();
                if (byte.TryParse(result,out byte i))
                    bridge.RefreshMinutes = i;
            }

            // Area (13009)
            ReadBacnetParameter readSquareFootage = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_SQUARE_FOOTAGE, connection);
            if (await readSquareFootage.Execute(progress, token))
            {
                string result = readSquareFootage.BacnetValues.First().Value.ToString();
                // Square footage is kept as ushort, so 0 to 65535; a reading of 70000 fails to
                // parse and is ignored.
                if (ushort.TryParse(result, out ushort i))
                    bridge.SquareFootage = i;
            }
            // Execute returns true whenever it reaches the end, even if some reads failed; only
            // cancellation at the start or an exception ends it differently.
            return true;
        }
    }
}
