using System;
using System.Collections.Generic;
using System.Net;

namespace GARRIVAN.Bacnet;

/// <summary>
/// Requests to a BBMD's tables (see BacnetBbmdClient).
/// </summary>
public interface IBacnetBbmdClient
{
    void ReadForeignDeviceRegistrationTable(IPAddress bbmdAddress);

    void ReadBroadcastTable(IPAddress bbmdAddress);

    void WriteBroadcastTable(IPAddress bbmdAddress, List<Tuple<IPEndPoint, IPAddress>> entries);
}
