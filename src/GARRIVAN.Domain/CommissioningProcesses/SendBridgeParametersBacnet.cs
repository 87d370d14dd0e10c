/*
 * Writes the description and location from the device's wired BACnet identity to the device object
 * over a BACnet connection, after a cancellation check and a progress report.
 */
using GARRIVAN.Bacnet;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Irb;
using Logging;
using System;
using System.IO.BACnet;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BacnetPropertyId = GARRIVAN.Bacnet.BacnetPropertyId;

namespace GARRIVAN.Domain.CommissioningProcesses
{
  public class SendBridgeParametersBacnet : ICommissioningProcess
  {
    private readonly Device device;
    private readonly IBridge bridge;
    private readonly IBacnetConnection connection;

    public SendBridgeParametersBacnet(Device device, IBacnetConnection connection)
    {
      this.device = device ?? throw new ArgumentNullException(nameof (device));
      this.connection = connection ?? throw new ArgumentNullException(nameof (connection));
      // Single requires exactly one IBridge component; with none or several, construction throws
      // InvalidOperationException.
      this.bridge = device.GetComponents<IBridge>().Single<IBridge>();
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
      if (token.IsCancellationRequested)
      {
        progress?.Report(ProgressMessage.Canceled);
        throw new TaskCanceledException();
      }
      WiredBacnetIdentity identity = this.device.Identity as WiredBacnetIdentity;
      progress?.Report(ProgressMessage.Sending(IrbSFC.SltbBacnetTransfer, this.device));
      // Each string is cut to its first 32 characters and written as a character string. Because
      // of &&, the location is written only if the description write succeeded, and the method
      // returns true only when both writes report success.
      if ((await this.connection.WriteProperty(BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.DESCRIPTION, BacnetApplicationTags.BACNET_APPLICATION_TAG_CHARACTER_STRING, (object) (identity.Description.Length > 32 ? identity.Description.Substring(0, 32) : identity.Description), token, -1)) && (await this.connection.WriteProperty(BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.LOCATION, BacnetApplicationTags.BACNET_APPLICATION_TAG_CHARACTER_STRING, (object) (identity.Location.Length > 32 ? identity.Location.Substring(0, 32) : identity.Location), token, -1)))
        return true;
      return false;
    }
  }
}
