/*
 * Binds a client to one device instance number and resolves that device's address before each
 * request. Resolved addresses go into a static dictionary shared by every connection; it is filled
 * from I-Am events and from WhoIs lookups. Each public operation first resolves the address, then
 * hands the request to the client's matching method. Dispose disposes the client, so the client
 * given to the constructor must not be shared.
 */
using GARRIVAN.Irb;
using System;
using System.Collections.Generic;
using System.IO.BACnet;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace GARRIVAN.Bacnet;

public class BacnetConnection : IBacnetConnection
{
    /// <summary>
    /// Default per-request timeout in milliseconds.
    /// </summary>
    const int TIMEOUT = 3250;

    private readonly BacnetIrbClient client;
    /// <summary>
    /// This instance number skips lookup and maps straight to the transport's broadcast address.
    /// </summary>
    public static readonly uint BroadcastDeviceInstance = uint.MaxValue;

    /// <summary>
    /// Shared by every connection and guarded by locking on the dictionary itself; an entry is only
    /// ever overwritten, never removed.
    /// </summary>
    private static Dictionary<uint, BacnetAddress> devices = new Dictionary<uint, BacnetAddress>();
    private uint deviceInstance;

    public BacnetConnection(BacnetIrbClient client, uint deviceInstance)
    { 
        this.client = client;
        this.deviceInstance = deviceInstance;
        // Every I-Am the client hears updates the shared cache, for any device and not only this
        // one.
        client.OnIam += Client_OnIam;
    }

    public void Dispose()
    {
        client.Dispose();
    }

    /// <summary>
    /// Resolves in order: broadcast, then the cache, then a WhoIs waiting up to 15000 ms. It throws
    /// ExternalException when no device answers and caches a found address.
    /// </summary>
    async Task<BacnetAddress> GetAddress(uint deviceInstance, CancellationToken cancellationToken)
    {
        if (deviceInstance == BroadcastDeviceInstance)
            return client.Transport.GetBroadcastAddress();

        lock (devices)
        {
            if (devices.ContainsKey(deviceInstance))
                return devices[deviceInstance];
        }

        BacnetAddress? address = null;

        // WhoIs blocks, so it runs on the thread pool to keep the awaiting caller free.
        await Task.Run(() =>
        {
            address = client.WhoIs((int)deviceInstance, cancellationToken, 15000, true);
        }, cancellationToken);


        if (address == null)
            throw new ExternalException($"BACnet device with instance number {deviceInstance} not found.");

        lock (devices)
        {
            devices[deviceInstance] = address;
        }

        return address;
    }

    void Client_OnIam(BacnetIrbClient sender, BacnetAddress adr, uint deviceId, uint maxAPDU, BacnetSegmentations segmentation, ushort vendorId)
    {
        lock (devices)
        {
            devices[deviceId] = adr;
        }
    }

    public async Task<IList<BacnetValue>> ReadProperty(BacnetObjectTypes type, BacnetPropertyId propertyId, uint objectInstance = 0, CancellationToken cancellationToken = default, int timeout = TIMEOUT)
    {
        var deviceAddress = await GetAddress(deviceInstance, cancellationToken);

        // Zero means the device's own instance, so device-object properties need no instance
        // argument.
        if (objectInstance == 0)
            objectInstance = deviceInstance;

        return await client.ReadPropertyAsync(deviceAddress, type, objectInstance, propertyId, timeout: timeout, cancellationToken: cancellationToken);
    }

    public Task<bool> WriteProperty(BacnetObjectTypes type, BacnetPropertyId propertyId, BacnetApplicationTags tag, object value, CancellationToken cancellationToken, int timeout = TIMEOUT)
    {
        return WriteProperty(type, propertyId, new BacnetValue(tag, value), cancellationToken, timeout);
    }

    public Task<bool> WriteProperty(BacnetObjectTypes type, BacnetPropertyId propertyId, BacnetValue value, CancellationToken cancellationToken, int timeout = TIMEOUT)
    {
        return WriteProperty(type, propertyId, new List<BacnetValue> { value }, cancellationToken, timeout);
    }

    public async Task<bool> WriteProperty(BacnetObjectTypes type, BacnetPropertyId propertyId, IEnumerable<BacnetValue> values, CancellationToken cancellationToken, int timeout = TIMEOUT)
    {
        var deviceAddress = await GetAddress(deviceInstance, cancellationToken);
        // The object instance written is always the device instance; use the overload taking an
        // instance to target other objects.
        return await client.WritePropertyAsync(deviceAddress, type, deviceInstance, propertyId, values, timeout, cancellationToken);
    }

    public async Task<bool> WriteProperty(BacnetObjectTypes type, uint instance, BacnetPropertyId propertyId, BacnetApplicationTags tag, object value, CancellationToken cancellationToken, int timeout = TIMEOUT)
    {
        var deviceAddress = await GetAddress(deviceInstance, cancellationToken);

        var values = new List<BacnetValue> { new BacnetValue(tag, value) };

        return await client.WritePropertyAsync(deviceAddress, type, instance, propertyId, values, timeout, cancellationToken);
    }

    public async Task<int> WriteFileAsync(BacnetObjectTypes objType, uint objInstance, int position, int count, byte[] fileBuffer, CancellationToken cancellationToken)
    {
        BacnetAddress adr = await GetAddress(deviceInstance, cancellationToken);
        return await client.WriteFileAsync(adr, objType, objInstance, position, count, fileBuffer, cancellationToken);
    }

    public async Task<byte[]?> SendUPT(ServiceNumber service, byte[] buffer , CancellationToken cancellationToken, bool waitForResponse = true, IrbMessage? request = null, Func<IrbMessage, IrbMessage, bool>? condition = null, int timeout = TIMEOUT)
    {
        BacnetAddress adr = await GetAddress(deviceInstance, cancellationToken);
        // Cancellation seen after resolving returns null instead of throwing.
        if (cancellationToken.IsCancellationRequested) return null;
        return await client.SendUPTAsync(adr, service, buffer, timeout, cancellationToken, waitForResponse, request, condition);
    }
    public async Task<bool> SendMultipleUPT(ServiceNumber service, byte[] buffer, int timeout, CancellationToken cancellationToken,
        IProgress<byte[]> progress, Func<IrbMessage, IrbMessage, bool>? condition = null)
    {
        BacnetAddress adr = await GetAddress(deviceInstance, cancellationToken);
        if (cancellationToken.IsCancellationRequested) return false;
        return await client.SendMultipleUPTAsync(adr, service, buffer, timeout, cancellationToken, condition, progress);
    }

    public async Task<bool> ReinitializeRequest(BacnetReinitializedStates state, string password, CancellationToken cancellationToken = default, int timeout = TIMEOUT)
    {
        BacnetAddress adr = await GetAddress(deviceInstance, cancellationToken);
        // The reinitialize call is synchronous. The following WhoIs waits up to 30000 ms for the
        // device to answer again, its result is ignored, and the reinitialize outcome is returned.
        var result =  client.ReinitializeRequest(adr, state, password, timeout, cancellationToken: cancellationToken);
        client.WhoIs((int)deviceInstance, cancellationToken, 30000, waitBetweenPings: false);
        return result;
    }

    public async Task CloseIrb(CancellationToken cancellationToken, int timeout = TIMEOUT)
    {
        BacnetAddress adr = await GetAddress(deviceInstance, cancellationToken);
        // Sends two zero bytes for the close service and does not wait for a reply.
        await client.SendUPTAsync(adr, ServiceNumber.IrbClose, new byte[2], timeout, cancellationToken, false);
    }
}
