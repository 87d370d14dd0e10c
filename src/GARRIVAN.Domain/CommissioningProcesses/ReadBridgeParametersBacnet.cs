/*
 * Reads a wired bridge's device-level BACnet properties one at a time and copies each successfully
 * read value onto the device, its wired BACnet identity or its single WiredBridge component. Each
 * read builds a fresh ReadBacnetParameter for the device object and one property id. It awaits
 * Execute with the shared progress and token, and uses the first returned value only when Execute
 * reports success. A failed read or an unparsable value just skips that field, so the process
 * works through the whole list in a fixed order.
 */
using GARRIVAN.Bacnet;
using GARRIVAN.DeviceTypes;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using Logging;
using System;
using System.IO.BACnet;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BacnetPropertyId = GARRIVAN.Bacnet.BacnetPropertyId;

namespace GARRIVAN.Domain.CommissioningProcesses
{
  public class ReadBridgeParametersBacnet : ICommissioningProcess
  {
    private readonly Device device;
    private readonly WiredBridge bridge;
    private readonly IBacnetConnection connection;

    public ReadBridgeParametersBacnet(Device device, IBacnetConnection connection)
    {
      this.device = device ?? throw new ArgumentNullException(nameof(device));
      this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
      // Single requires exactly one WiredBridge component on the device; with none or several, the
      // constructor throws InvalidOperationException and no process is created.
      bridge = device.GetComponents<WiredBridge>().Single();
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
      // Cancellation is checked here only, before any read; after this point the token is passed
      // on to each read instead.
      if (token.IsCancellationRequested)
      {
        progress?.Report(ProgressMessage.Canceled);
        throw new TaskCanceledException();
      }

      progress?.Report(ProgressMessage.Reading(IrbSFC.SltbBacnetTransfer, device));
      // Description, location, serial number and device instance are stored on this identity,
      // while the network settings further down go to the bridge component.
      WiredBacnetIdentity identity = device.Identity as WiredBacnetIdentity;
      ReadBacnetParameter readBacnetParameter = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.FIRMWARE_REVISION, connection);
      // Each successful read is taken to carry at least one value, and only the first of them is
      // used.
      if (await readBacnetParameter.Execute(progress, token))
        device.FirmwareVersion = new Version(readBacnetParameter.BacnetValues.First().Value.ToString());
      readBacnetParameter = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.MODEL_VERSION, connection);
      if (await readBacnetParameter.Execute(progress, token))
      {
        // DateCode is the model version and the production date joined by a dot, so values 4 and
        // 1203 give "4.1203". It is written only when both reads succeed, so a failed date read
        // leaves DateCode unchanged even though the model version was read.
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(readBacnetParameter.BacnetValues.First().Value);
        stringBuilder.Append(".");
        readBacnetParameter = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PORTMP_PRODUCTION_DATE, connection);
        if (await readBacnetParameter.Execute(progress, token))
        {
          stringBuilder.Append(readBacnetParameter.BacnetValues.First().Value);
          device.DateCode = stringBuilder.ToString();
        }
      }
      readBacnetParameter = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PORTMP_HARDWARE_REVISION, connection);
      if (await readBacnetParameter.Execute(progress, token))
      {
        string str = readBacnetParameter.BacnetValues.First().Value.ToString();
        // Version(string) needs at least a major and a minor part, so a bare number gets a zero
        // minor: "3" becomes 3.0, while "3.1" is parsed as it stands.
        if (!str.Contains('.'))
          device.HardwareVersion = new Version(int.Parse(str), 0);
        else
          device.HardwareVersion = new Version(readBacnetParameter.BacnetValues.First().Value.ToString());
      }
      readBacnetParameter = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.DESCRIPTION, connection);
      if (await readBacnetParameter.Execute(progress, token))
        identity.Description = readBacnetParameter.BacnetValues.First().Value.ToString();
      readBacnetParameter = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.LOCATION, connection);
      if (await readBacnetParameter.Execute(progress, token))
        identity.Location = readBacnetParameter.BacnetValues.First().Value.ToString();
      // The serial number and the network settings below are proprietary properties. A value that
      // fails to parse leaves the stored field unchanged.
      readBacnetParameter = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_SERIAL_NUMBER, connection);
      if (await readBacnetParameter.Execute(progress, token) && uint.TryParse(readBacnetParameter.BacnetValues.First().Value.ToString(), out uint result))
        identity.SerialNumber = result;
      readBacnetParameter = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_DEVICE_INSTANCE, connection);
      if (await readBacnetParameter.Execute(progress, token) && int.TryParse(readBacnetParameter.BacnetValues.First().Value.ToString(), out int deviceInstance))
        identity.DeviceInstance = deviceInstance;
      readBacnetParameter = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_MAC_ADDRESS, connection);
      // The MAC address, network MAC address, baud rate code and max primaries are all parsed as
      // bytes, so only text that parses to 0–255 is stored.
      if (await readBacnetParameter.Execute(progress, token) && byte.TryParse(readBacnetParameter.BacnetValues.First().Value.ToString(), out byte result1))
        bridge.ActualMACAddress = result1;
      readBacnetParameter = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_NET_MAC_ADDRESS, connection);
      if (await readBacnetParameter.Execute(progress, token) && byte.TryParse(readBacnetParameter.BacnetValues.First().Value.ToString(), out byte result2))
        bridge.NetMACAddress = result2;
      readBacnetParameter = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_NET_BAUD_RATE, connection);
      if (await readBacnetParameter.Execute(progress, token) && byte.TryParse(readBacnetParameter.BacnetValues.First().Value.ToString(), out byte result3))
      {
        try
        {
          bridge.NetBAUDRate = (NetBAUDRateEnum) result3;
        }
        catch (InvalidCastException)
        {
        }
      }
      readBacnetParameter = new ReadBacnetParameter(device, BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_NET_MAX_PRIMARIES, connection);
      if (await readBacnetParameter.Execute(progress, token) && byte.TryParse(readBacnetParameter.BacnetValues.First().Value.ToString(), out byte result4))
        bridge.NetMaxPrimaries = result4;
      // The result is true whenever no exception escapes, no matter which reads succeeded, so it
      // does not tell the caller how many fields were updated.
      return true;
    }
  }
}
