using GARRIVAN.Irb;
using Logging;
using System;
using System.Collections.Generic;
using System.IO.BACnet;
using System.IO.BACnet.Serialize;
using System.Threading;
using System.Threading.Tasks;
using static System.IO.BACnet.BacnetApplicationTags;

namespace GARRIVAN.Bacnet;

/// <summary>
/// A BACnet client on one transport: finds devices (WhoIs), reads and writes properties, writes
/// files, reinitializes devices, and carries the IRB tunnel as unconfirmed private transfers.
/// Replies are handed out through its events. Timeouts are in milliseconds; a negative one means
/// Timeout. Confirmed requests are sent up to Retries times. Calls returning bool give false
/// when the device refuses or does not answer; the others throw then.
/// </summary>
public class BacnetIrbClient : IDisposable
{
    /// <summary>
    /// Vendor id carried in the private transfers of the tunnel; the device answers with it.
    /// </summary>
    public const ushort VendorId = 0;

    public delegate void ComplexAckHandler(BacnetIrbClient sender, BacnetAddress adr, BacnetPduTypes type, BacnetConfirmedServices service, byte invokeId, byte[] buffer, int offset, int length);
    public delegate void SimpleAckHandler(BacnetIrbClient sender, BacnetAddress adr, BacnetPduTypes type, BacnetConfirmedServices service, byte invokeId, byte[] data, int dataOffset, int dataLength);
    public delegate void ErrorHandler(BacnetIrbClient sender, BacnetAddress adr, BacnetPduTypes type, BacnetConfirmedServices service, byte invokeId, BacnetErrorClasses errorClass, BacnetErrorCodes errorCode, byte[] buffer, int offset, int length);
    public delegate void AbortHandler(BacnetIrbClient sender, BacnetAddress adr, BacnetPduTypes type, byte invokeId, BacnetAbortReason reason, byte[] buffer, int offset, int length);
    public delegate void RejectHandler(BacnetIrbClient sender, BacnetAddress adr, BacnetPduTypes type, byte invokeId, BacnetRejectReason reason, byte[] buffer, int offset, int length);
    public delegate void SegmentHandler(BacnetIrbClient sender, BacnetAddress adr, BacnetPduTypes type, BacnetConfirmedServices service, byte invokeId, BacnetMaxSegments maxSegments, BacnetMaxAdpu maxAdpu, byte sequenceNumber, byte[] buffer, int offset, int length);
    public delegate void UptHandler(BacnetIrbClient sender, BacnetAddress adr, ushort vendorId, ServiceNumber service, byte[] buffer);
    public delegate void IamHandler(BacnetIrbClient sender, BacnetAddress adr, uint deviceId, uint maxAPDU, BacnetSegmentations segmentation, ushort vendorId);

    public event ComplexAckHandler OnComplexAck;
    public event SimpleAckHandler OnSimpleAck;
    public event ErrorHandler OnError;
    public event AbortHandler OnAbort;
    public event RejectHandler OnReject;
    public event SegmentHandler OnSegment;
    public event UptHandler OnUpt;
    public event IamHandler OnIam;

    public IBacnetTransport Transport { get; }
    public int Timeout { get; }
    public int Retries { get; }

    int invokeIdCounter;

    public BacnetIrbClient(string localIPAddress, int port, int timeout, int retries)
        : this(new BacnetIpUdpProtocolTransport(localIPAddress, port), timeout, retries)
    {
    }

    public BacnetIrbClient(IBacnetTransport transport, int timeout, int retries)
    {
        Transport = transport;
        Timeout = timeout;
        Retries = retries;
        Transport.MessageReceived += OnReceive;
        Transport.Start();
    }

    public void Dispose()
    {
        Transport.MessageReceived -= OnReceive;
        Transport.Dispose();
    }

    /// <summary>
    /// Asks for the device until it answers or timeout runs out and returns its address, or null.
    /// Each ask waits a second for the answer with waitBetweenPings, else a quarter second.
    /// </summary>
    public BacnetAddress WhoIs(int deviceInstance, CancellationToken cancellationToken, int timeout, bool waitBetweenPings)
    {
        BacnetAddress found = null;
        using ManualResetEventSlim seen = new();
        IamHandler iam = (s, adr, id, max, seg, vendor) => { if (id == deviceInstance) { found = adr; seen.Set(); } };
        OnIam += iam;
        try
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeout);
            EncodeBuffer request = Frame(false, e =>
            {
                e.Add(new[] { (byte)BacnetPduTypes.PDU_TYPE_UNCONFIRMED_SERVICE_REQUEST, (byte)BacnetUnconfirmedServices.SERVICE_UNCONFIRMED_WHO_IS });
                ASN1.encode_context_value(e, 0, new BacnetValue(BACNET_APPLICATION_TAG_UNSIGNED_INT, (uint)deviceInstance));
                ASN1.encode_context_value(e, 1, new BacnetValue(BACNET_APPLICATION_TAG_UNSIGNED_INT, (uint)deviceInstance));
            });
            while (found == null && !cancellationToken.IsCancellationRequested && DateTime.UtcNow < end)
            {
                Send(request, Transport.GetBroadcastAddress());
                int wait = (int)Math.Min(waitBetweenPings ? 1000 : 250, Math.Max(0, (end - DateTime.UtcNow).TotalMilliseconds));
                WaitHandle.WaitAny(new[] { seen.WaitHandle, cancellationToken.WaitHandle }, wait);
            }
            return found;
        }
        finally
        {
            OnIam -= iam;
        }
    }

    public Task<IList<BacnetValue>> ReadPropertyAsync(BacnetAddress adr, BacnetObjectTypes objectType, uint objectInstance, BacnetPropertyId propertyId, int timeout = -1, CancellationToken cancellationToken = default)
    {
        return Task.Run(() =>
        {
            byte[] ack = Request(adr, BacnetConfirmedServices.SERVICE_CONFIRMED_READ_PROPERTY, e =>
            {
                ASN1.encode_context_value(e, 0, ObjectId(objectType, objectInstance));
                ASN1.encode_context_value(e, 1, new BacnetValue(BACNET_APPLICATION_TAG_UNSIGNED_INT, (uint)propertyId));
            }, timeout, cancellationToken);

            // The ack repeats the object [0], the property [1] and an array index [2] if any, then
            // holds the values between opening and closing tag 3.
            int offset = 0;
            while (!ASN1.is_opening_tag(ack, offset))
                ASN1.decode_value(ack, ref offset);
            offset++;
            List<BacnetValue> values = new();
            while (!ASN1.is_closing_tag(ack, offset))
                values.Add(ASN1.decode_value(ack, ref offset));
            return (IList<BacnetValue>)values;
        }, cancellationToken);
    }

    public Task<bool> WritePropertyAsync(BacnetAddress adr, BacnetObjectTypes objectType, uint objectInstance, BacnetPropertyId propertyId, IEnumerable<BacnetValue> values, int timeout, CancellationToken cancellationToken)
    {
        return Task.Run(() => Succeeds(() => Request(adr, BacnetConfirmedServices.SERVICE_CONFIRMED_WRITE_PROPERTY, e =>
        {
            ASN1.encode_context_value(e, 0, ObjectId(objectType, objectInstance));
            ASN1.encode_context_value(e, 1, new BacnetValue(BACNET_APPLICATION_TAG_UNSIGNED_INT, (uint)propertyId));
            ASN1.encode_opening_tag(e, 3);
            foreach (BacnetValue value in values)
                ASN1.encode_application_value(e, value);
            ASN1.encode_closing_tag(e, 3);
        }, timeout, cancellationToken)), cancellationToken);
    }

    /// <summary>
    /// Writes the first count bytes of fileBuffer at position of the file object (stream access)
    /// and returns the position the device wrote them at.
    /// </summary>
    public Task<int> WriteFileAsync(BacnetAddress adr, BacnetObjectTypes objectType, uint objectInstance, int position, int count, byte[] fileBuffer, CancellationToken cancellationToken)
    {
        return Task.Run(() =>
        {
            byte[] ack = Request(adr, BacnetConfirmedServices.SERVICE_CONFIRMED_ATOMIC_WRITE_FILE, e =>
            {
                ASN1.encode_application_value(e, ObjectId(objectType, objectInstance));
                ASN1.encode_opening_tag(e, 0);
                ASN1.encode_application_value(e, new BacnetValue(BACNET_APPLICATION_TAG_SIGNED_INT, position));
                ASN1.encode_application_octet_string(e, fileBuffer, 0, count);
                ASN1.encode_closing_tag(e, 0);
            }, Timeout, cancellationToken);
            int offset = 0;
            return (int)ASN1.decode_value(ack, ref offset, BACNET_APPLICATION_TAG_SIGNED_INT).Value;
        }, cancellationToken);
    }

    public bool ReinitializeRequest(BacnetAddress adr, BacnetReinitializedStates state, string password, int timeout, CancellationToken cancellationToken = default)
    {
        return Succeeds(() => Request(adr, BacnetConfirmedServices.SERVICE_CONFIRMED_REINITIALIZE_DEVICE, e =>
        {
            ASN1.encode_context_value(e, 0, new BacnetValue(BACNET_APPLICATION_TAG_ENUMERATED, (uint)state));
            if (!string.IsNullOrEmpty(password))
                ASN1.encode_context_value(e, 1, new BacnetValue(BACNET_APPLICATION_TAG_CHARACTER_STRING, password));
        }, timeout, cancellationToken));
    }

    /// <summary>
    /// Sends buffer as the service parameters of a private transfer. With waitForResponse it
    /// returns the first reply that condition accepts for request (or, with no condition, the last
    /// reply within timeout) and throws TimeoutException when none comes; else it returns null.
    /// </summary>
    public Task<byte[]> SendUPTAsync(BacnetAddress adr, ServiceNumber service, byte[] buffer, int timeout, CancellationToken cancellationToken,
        bool waitForResponse = true, IrbMessage request = null, Func<IrbMessage, IrbMessage, bool> condition = null)
    {
        return Task.Run(() =>
        {
            EncodeBuffer upt = Upt(service, buffer);
            if (!waitForResponse)
            {
                Send(upt, adr);
                return null;
            }
            byte[] reply = null;
            // The result calls the condition without the request, so the request is bound here.
            using BacnetAsyncMultipleResult result = new(this, adr, NextInvokeId(), upt.buffer, upt.offset - Transport.HeaderLength, false, Wait(timeout),
                condition == null ? null : (_, response) => condition(request, response), new Reply(r => reply = r));
            result.Resend();
            bool done = result.WaitForDone(Wait(timeout), cancellationToken);
            cancellationToken.ThrowIfCancellationRequested();
            if (result.Error != null)
                throw result.Error;
            return done ? reply : throw new TimeoutException($"No IRB reply from {adr} within {Wait(timeout)} ms");
        }, cancellationToken);
    }

    /// <summary>
    /// Sends a private transfer and reports each reply to progress until condition accepts one,
    /// timeout runs out or cancellationToken is cancelled (then it throws). False when a
    /// condition was given and accepted nothing.
    /// </summary>
    public Task<bool> SendMultipleUPTAsync(BacnetAddress adr, ServiceNumber service, byte[] buffer, int timeout, CancellationToken cancellationToken,
        Func<IrbMessage, IrbMessage, bool> condition = null, IProgress<byte[]> progress = null)
    {
        return Task.Run(() =>
        {
            EncodeBuffer upt = Upt(service, buffer);
            using BacnetAsyncMultipleResult result = new(this, adr, NextInvokeId(), upt.buffer, upt.offset - Transport.HeaderLength, false, Wait(timeout), condition, progress);
            result.Resend();
            bool done = result.WaitForDone(Wait(timeout), cancellationToken);
            cancellationToken.ThrowIfCancellationRequested();
            return result.Error != null ? throw result.Error : done;
        }, cancellationToken);
    }

    int Wait(int timeout) => timeout < 0 ? Timeout : timeout;

    byte NextInvokeId() => (byte)Interlocked.Increment(ref invokeIdCounter);

    static BacnetValue ObjectId(BacnetObjectTypes type, uint instance) => new(BACNET_APPLICATION_TAG_OBJECT_ID, (uint)type << 22 | instance & 0x3FFFFF);

    /// <summary>
    /// A frame with room for the link header, the network header (version 1, no routing) and the
    /// APDU written by apdu.
    /// </summary>
    EncodeBuffer Frame(bool expectingReply, Action<EncodeBuffer> apdu)
    {
        EncodeBuffer buffer = new();
        buffer.Add(new byte[Transport.HeaderLength]);
        buffer.Add(new byte[] { 1, (byte)(expectingReply ? 0x04 : 0x00) });
        apdu(buffer);
        return buffer;
    }

    void Send(EncodeBuffer frame, BacnetAddress adr) => Transport.Send(frame.buffer, Transport.HeaderLength, frame.offset - Transport.HeaderLength, adr, false, Timeout);

    EncodeBuffer Upt(ServiceNumber service, byte[] parameters) => Frame(false, e =>
    {
        e.Add(new[] { (byte)BacnetPduTypes.PDU_TYPE_UNCONFIRMED_SERVICE_REQUEST, (byte)BacnetUnconfirmedServices.SERVICE_UNCONFIRMED_PRIVATE_TRANSFER });
        ASN1.encode_context_value(e, 0, new BacnetValue(BACNET_APPLICATION_TAG_UNSIGNED_INT, (uint)VendorId));
        ASN1.encode_context_value(e, 1, new BacnetValue(BACNET_APPLICATION_TAG_UNSIGNED_INT, (uint)service));
        ASN1.encode_opening_tag(e, 2);
        e.Add(parameters);
        ASN1.encode_closing_tag(e, 2);
    });

    /// <summary>
    /// Sends a confirmed request and returns the service data of its ack (empty for a simple ack).
    /// An error, reject or abort from the device is thrown as the result's Error.
    /// </summary>
    byte[] Request(BacnetAddress adr, BacnetConfirmedServices service, Action<EncodeBuffer> parameters, int timeout, CancellationToken cancellationToken)
    {
        timeout = Wait(timeout);
        byte invokeId = NextInvokeId();
        EncodeBuffer request = Frame(true, e =>
        {
            e.Add(new[] { (byte)BacnetPduTypes.PDU_TYPE_CONFIRMED_SERVICE_REQUEST, (byte)((byte)BacnetMaxSegments.MAX_SEG0 | (byte)BacnetMaxAdpu.MAX_APDU1476), invokeId, (byte)service });
            parameters(e);
        });
        byte[] reply = null;
        using ManualResetEventSlim answered = new();
        // Only this request's own ack answers it, never a late IRB reply from adr; its error, reject
        // or abort comes through the result.
        void Ack(BacnetIrbClient s, BacnetAddress a, BacnetPduTypes t, BacnetConfirmedServices sv, byte id, byte[] b, int o, int l)
        {
            if (id == invokeId && sv == service && a.Equals(adr)) { reply = new ArraySegment<byte>(b, o, l).ToArray(); answered.Set(); }
        }
        OnSimpleAck += Ack;
        OnComplexAck += Ack;
        try
        {
            using BacnetAsyncMultipleResult result = new(this, adr, invokeId, request.buffer, request.offset - Transport.HeaderLength, false, timeout);
            for (int attempt = 0; attempt < Math.Max(1, Retries) && reply == null && result.Error == null; attempt++)
            {
                result.Resend();
                WaitHandle.WaitAny(new[] { answered.WaitHandle, result.AsyncWaitHandle, cancellationToken.WaitHandle }, timeout);
                cancellationToken.ThrowIfCancellationRequested();
            }
            if (result.Error != null)
                throw result.Error;
            return reply ?? throw new TimeoutException($"No answer from {adr} to {service} within {timeout} ms");
        }
        finally
        {
            OnSimpleAck -= Ack;
            OnComplexAck -= Ack;
        }
    }

    static bool Succeeds(Action request)
    {
        try
        {
            request();
            return true;
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception ex)
        {
            Logger.Log(LogType.Warning, ex.Message, null, "BacnetIrbClient");
            return false;
        }
    }

    /// <summary>
    /// Decodes a received frame and raises the matching event.
    /// </summary>
    void OnReceive(IBacnetTransport sender, byte[] buffer, int offset, int length, BacnetAddress source)
    {
        try
        {
            int end = offset + length;
            // Network header: version, control. A destination (bit 5) is skipped with its hop
            // count; a source (bit 3) is the original sender behind a router.
            byte control = buffer[offset + 1];
            int i = offset + 2;
            if ((control & 0x80) != 0)
                return;
            if ((control & 0x20) != 0)
                i += 3 + buffer[i + 2];
            if ((control & 0x08) != 0)
            {
                source.RoutedSource = new BacnetAddress((ushort)(buffer[i] << 8 | buffer[i + 1]), new ArraySegment<byte>(buffer, i + 3, buffer[i + 2]).ToArray());
                i += 3 + buffer[i + 2];
            }
            if ((control & 0x20) != 0)
                i++;

            BacnetPduTypes type = (BacnetPduTypes)buffer[i];
            byte invokeId = buffer[i + 1];
            switch (type & BacnetPduTypes.PDU_TYPE_MASK)
            {
                case BacnetPduTypes.PDU_TYPE_UNCONFIRMED_SERVICE_REQUEST:
                    OnUnconfirmed(source, (BacnetUnconfirmedServices)buffer[i + 1], buffer, i + 2, end);
                    break;
                case BacnetPduTypes.PDU_TYPE_SIMPLE_ACK:
                    OnSimpleAck?.Invoke(this, source, type, (BacnetConfirmedServices)buffer[i + 2], invokeId, buffer, i + 3, end - i - 3);
                    break;
                case BacnetPduTypes.PDU_TYPE_COMPLEX_ACK when (type & BacnetPduTypes.SEGMENTED_MESSAGE) != 0:
                    // Header: invoke id, sequence number, window size, service.
                    OnSegment?.Invoke(this, source, type, (BacnetConfirmedServices)buffer[i + 4], invokeId, BacnetMaxSegments.MAX_SEG0, BacnetMaxAdpu.MAX_APDU1476, buffer[i + 2], buffer, i + 5, end - i - 5);
                    break;
                case BacnetPduTypes.PDU_TYPE_COMPLEX_ACK:
                    OnComplexAck?.Invoke(this, source, type, (BacnetConfirmedServices)buffer[i + 2], invokeId, buffer, i + 3, end - i - 3);
                    break;
                case BacnetPduTypes.PDU_TYPE_ERROR:
                    int p = i + 3;
                    uint errorClass = (uint)ASN1.decode_value(buffer, ref p).Value;
                    uint errorCode = (uint)ASN1.decode_value(buffer, ref p).Value;
                    OnError?.Invoke(this, source, type, (BacnetConfirmedServices)buffer[i + 2], invokeId, (BacnetErrorClasses)errorClass, (BacnetErrorCodes)errorCode, buffer, i + 3, end - i - 3);
                    break;
                case BacnetPduTypes.PDU_TYPE_REJECT:
                    OnReject?.Invoke(this, source, type, invokeId, (BacnetRejectReason)buffer[i + 2], buffer, i + 3, end - i - 3);
                    break;
                case BacnetPduTypes.PDU_TYPE_ABORT:
                    OnAbort?.Invoke(this, source, type, invokeId, (BacnetAbortReason)buffer[i + 2], buffer, i + 3, end - i - 3);
                    break;
            }
        }
        catch (Exception ex)
        {
            Logger.Log(LogType.Warning, "BACnet frame from " + source + " dropped: " + ex.Message, null, "BacnetIrbClient");
        }
    }

    void OnUnconfirmed(BacnetAddress source, BacnetUnconfirmedServices service, byte[] buffer, int offset, int end)
    {
        if (service == BacnetUnconfirmedServices.SERVICE_UNCONFIRMED_I_AM)
        {
            uint objectId = (uint)ASN1.decode_value(buffer, ref offset).Value;
            uint maxApdu = (uint)ASN1.decode_value(buffer, ref offset).Value;
            uint segmentation = (uint)ASN1.decode_value(buffer, ref offset).Value;
            uint vendorId = (uint)ASN1.decode_value(buffer, ref offset).Value;
            OnIam?.Invoke(this, source, objectId & 0x3FFFFF, maxApdu, (BacnetSegmentations)segmentation, (ushort)vendorId);
        }
        else if (service == BacnetUnconfirmedServices.SERVICE_UNCONFIRMED_PRIVATE_TRANSFER)
        {
            uint vendorId = (uint)ASN1.decode_value(buffer, ref offset).Value;
            uint serviceNumber = (uint)ASN1.decode_value(buffer, ref offset).Value;
            // The parameters sit between opening tag 2 and the closing tag 2 that ends the frame;
            // an octet string there is handed on as its bytes.
            int start = offset + 1;
            end--;
            byte[] parameters = buffer[start] >> 4 == (byte)BACNET_APPLICATION_TAG_OCTET_STRING && (buffer[start] & 0x08) == 0
                ? (byte[])ASN1.decode_value(buffer, ref start).Value
                : new ArraySegment<byte>(buffer, start, end - start).ToArray();
            OnUpt?.Invoke(this, source, (ushort)vendorId, (ServiceNumber)serviceNumber, parameters);
        }
    }

    /// <summary>
    /// Reports at once, on the thread that reports.
    /// </summary>
    sealed class Reply(Action<byte[]> report) : IProgress<byte[]>
    {
        public void Report(byte[] value) => report(value);
    }
}
