using GARRIVAN.Irb;
using System;
using System.Collections.Generic;
using System.IO.BACnet;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Bacnet;

/// <summary>
/// BACnet access to one device (see BacnetConnection). Timeouts are in milliseconds.
/// </summary>
public interface IBacnetConnection : IDisposable
{
    /// <summary>
    /// Every member with a timeout defaults it to 3250 ms, and objectInstance defaults to instance
    /// 0.
    /// </summary>
    Task<IList<BacnetValue>> ReadProperty(BacnetObjectTypes type, BacnetPropertyId propertyId, uint objectInstance = 0, CancellationToken cancellationToken = default, int timeout = 3250);

    Task<bool> WriteProperty(BacnetObjectTypes type, BacnetPropertyId propertyId, BacnetApplicationTags tag, object value, CancellationToken cancellationToken, int timeout = 3250);

    Task<bool> WriteProperty(BacnetObjectTypes type, BacnetPropertyId propertyId, BacnetValue value, CancellationToken cancellationToken, int timeout = 3250);

    Task<bool> WriteProperty(BacnetObjectTypes type, BacnetPropertyId propertyId, IEnumerable<BacnetValue> values, CancellationToken cancellationToken, int timeout = 3250);

    Task<bool> WriteProperty(BacnetObjectTypes type, uint instance, BacnetPropertyId propertyId, BacnetApplicationTags tag, object value, CancellationToken cancellationToken, int timeout = 3250);

    Task<int> WriteFileAsync(BacnetObjectTypes objType, uint objInstance, int position, int count, byte[] fileBuffer, CancellationToken cancellationToken);

    /// <summary>
    /// service picks the private transfer that carries buffer; request and condition are optional,
    /// and the reply buffer is nullable.
    /// </summary>
    Task<byte[]?> SendUPT(ServiceNumber service, byte[] buffer, CancellationToken cancellationToken, bool waitForResponse = true, IrbMessage? request = null, Func<IrbMessage, IrbMessage, bool>? condition = null, int timeout = 3250);

    /// <summary>
    /// Unlike SendUPT, timeout has no default here and comes before the token; progress receives
    /// byte arrays and may be null.
    /// </summary>
    Task<bool> SendMultipleUPT(ServiceNumber service, byte[] buffer, int timeout, CancellationToken cancellationToken, IProgress<byte[]> progress = null, Func<IrbMessage, IrbMessage, bool>? condition = null);

    Task<bool> ReinitializeRequest(BacnetReinitializedStates state, string password, CancellationToken cancellationToken = default, int timeout = 3250);

    Task CloseIrb(CancellationToken cancellationToken, int timeout = 3250);
}
