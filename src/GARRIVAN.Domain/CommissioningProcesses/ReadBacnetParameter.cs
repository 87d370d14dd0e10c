using GARRIVAN.Bacnet;
using Logging;
using System.Collections.Generic;
using System.IO.BACnet;
using System.Threading;
using System.Threading.Tasks;
using BacnetPropertyId = GARRIVAN.Bacnet.BacnetPropertyId;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    /// <summary>
    /// Reads one property of a BACnet object of the device; the values read stand in BacnetValues.
    /// </summary>
    public class ReadBacnetParameter : ICommissioningProcess
    {
        private readonly Device device;
        private readonly BacnetObjectTypes objectType;
        private readonly BacnetPropertyId propertyId;
        private readonly IBacnetConnection connection;

        public ReadBacnetParameter(Device device, BacnetObjectTypes objectType, BacnetPropertyId propertyId, IBacnetConnection connection)
        {
            this.device = device ?? throw new ArgumentNullException(nameof(device));
            this.objectType = objectType;
            this.propertyId = propertyId;
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        }

        public IList<BacnetValue> BacnetValues { get; private set; } = new List<BacnetValue>();

        /// <summary>
        /// True when the device answered with at least one value; an error answer or no answer
        /// gives false.
        /// </summary>
        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            try
            {
                BacnetValues = await connection.ReadProperty(objectType, propertyId, cancellationToken: token) ?? new List<BacnetValue>();
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                Logger.Log(LogType.Warning, ex.Message, null, nameof(ReadBacnetParameter));
                BacnetValues = new List<BacnetValue>();
            }
            if (BacnetValues.Count == 0)
                progress?.Report(ProgressMessage.FailedReading(propertyId, device));
            return BacnetValues.Count > 0;
        }
    }
}
