/*
 * Writes a bridge's editable identity and timing settings to its BACnet device object:
 * description, location, refresh minutes and square footage, in that order. Each write is awaited
 * before the next one starts. The first write that fails ends Execute with false, and writes that
 * already succeeded are not undone.
 */
using System.Threading;
using GARRIVAN.Bacnet;
using GARRIVAN.Domain.Components.DeviceComponents;
using System;
using System.IO.BACnet;
using System.Linq;
using System.Threading.Tasks;
using GARRIVAN.Irb;
using BacnetPropertyId = GARRIVAN.Bacnet.BacnetPropertyId;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    public class SendBridgeV5ParametersBacnet : ICommissioningProcess
    {
        private readonly Device device;
        private readonly IBacnetConnection connection;
        private readonly IBridge bridge;

        public SendBridgeV5ParametersBacnet(Device device, IBacnetConnection connection)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.bridge = device.GetComponents<IBridge>().Single();
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                progress?.Report(ProgressMessage.Canceled);
                throw new TaskCanceledException();
            }

            // The progress text reuses the IdentifyDevice code. Description and Location are cut
            // to their first 32 characters before writing, so a 40-character description is sent
            // as characters 0 to 31.
            progress?.Report(ProgressMessage.Sending(IrbSFC.IdentifyDevice, device));

            // Device Description
            if (!await connection.WriteProperty(BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_DESCRIPTION,
                    BacnetApplicationTags.BACNET_APPLICATION_TAG_CHARACTER_STRING,
                    device.Identity.Description.Length > 32
                        ? device.Identity.Description.Substring(0, 32)
                        : device.Identity.Description,
                    token))
            {
                // A failed description write returns here, before the location, refresh time or
                // area is sent.
                return false;
            }

            // Device Location
            if (!await connection.WriteProperty(BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_LOCATION,
                    BacnetApplicationTags.BACNET_APPLICATION_TAG_CHARACTER_STRING,
                    device.Identity.Location.Length > 32
                        ? device.Identity.Location.Substring(0, 32)
                        : device.Identity.Location,
                    token))
            {
                // A failed location write leaves the refresh time and area unsent.
                return false;
            }

            // Refresh time
            if (!await connection.WriteProperty(BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_REFRESH_MINUTES,
                BacnetApplicationTags.BACNET_APPLICATION_TAG_UNSIGNED_INT,
                bridge.RefreshMinutes, token))
            {
                // RefreshMinutes is written as a BACnet unsigned integer; if this write fails, the
                // area is never sent.
                return false;
            }

            // Area
            if (!await connection.WriteProperty(BacnetObjectTypes.OBJECT_DEVICE, BacnetPropertyId.PROP_SQUARE_FOOTAGE,
                BacnetApplicationTags.BACNET_APPLICATION_TAG_UNSIGNED_INT,
                bridge.SquareFootage, token))
            {
                return false;
            }

            // True means all four writes reported success.
            return true;
        }
    }
}
