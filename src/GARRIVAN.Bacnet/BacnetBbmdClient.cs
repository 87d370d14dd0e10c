/*
 * Sends BACnet/IP BVLC requests to a BBMD to read its foreign-device registration table and its
 * broadcast distribution table, or to write that table. Each call builds the BBMD endpoint from
 * the given IP address and the port stored at construction. Replies are not read here.
 */
using System;
using System.Collections.Generic;
using System.IO.BACnet;
using System.Net;

namespace GARRIVAN.Bacnet;

public class BacnetBbmdClient : BacnetIrbClient, IBacnetBbmdClient
{
    /// <summary>
    /// Used as the UDP port of every BBMD endpoint built below.
    /// </summary>
    int port;

    public BacnetBbmdClient(string localIPAddress, int port, TimeSpan timeout, int retries = 3)
        : base(localIPAddress, port, (int)timeout.TotalMilliseconds, retries)
    {
        this.port = port;
    }

    /// <summary>
    /// Reuses an existing client's transport, timeout and retry count instead of opening a new one.
    /// </summary>
    public BacnetBbmdClient(BacnetIrbClient client, int port)
        : base(client.Transport, client.Timeout, client.Retries)
    {
        this.port = port;
    }

    public void ReadForeignDeviceRegistrationTable(IPAddress bbmdAddress)
    {
        IPEndPoint endPoint = new(bbmdAddress, port);

        // The methods assume the transport is a BacnetIpUdpProtocolTransport, since only that type
        // exposes Bvlc.
        var bipTransport = Transport as BacnetIpUdpProtocolTransport;
        bipTransport.Bvlc.SendReadFDRTable(endPoint);
    }

    public void ReadBroadcastTable(IPAddress bbmdAddress)
    {
        IPEndPoint endPoint = new(bbmdAddress, port);

        var bipTransport = Transport as BacnetIpUdpProtocolTransport;
        bipTransport.Bvlc.SendReadBroadCastTable(endPoint);
    }

    public void WriteBroadcastTable(IPAddress bbmdAddress, List<Tuple<IPEndPoint, IPAddress>> entries)
    {
        IPEndPoint endPoint = new(bbmdAddress, port);

        var bipTransport = Transport as BacnetIpUdpProtocolTransport;
        // Each entry pairs an endpoint with an address and is passed to the BVLC layer unchanged.
        bipTransport.Bvlc.SendWriteBroadCastTable(endPoint, entries);
    }
}
