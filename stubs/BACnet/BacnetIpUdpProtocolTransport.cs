// Stand-in for the BACnet library System.IO.BACnet (not served here): the BACnet/IP link over UDP
// and its virtual link layer requests to a BBMD (broadcast distribution table, foreign devices).
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace System.IO.BACnet
{
    public delegate void MessageReceivedHandler(IBacnetTransport sender, byte[] buffer, int offset, int length, BacnetAddress source);

    public interface IBacnetTransport : IDisposable
    {
        event MessageReceivedHandler MessageReceived;
        int HeaderLength { get; }
        void Start();
        int Send(byte[] buffer, int offset, int dataLength, BacnetAddress address, bool waitForTransmission, int timeout);
        BacnetAddress GetBroadcastAddress();
    }

    /// <summary>
    /// BACnet/IP over UDP. Each datagram starts with the 4-byte virtual link header (0x81, function,
    /// length). It listens on a port of its own on the local address; a broadcast goes to the
    /// BACnet port on the local address, since a loopback link carries no broadcast.
    /// </summary>
    public class BacnetIpUdpProtocolTransport : IBacnetTransport
    {
        internal const byte BVLL_TYPE_BACNET_IP = 0x81;
        internal const byte BVLC_ORIGINAL_UNICAST_NPDU = 0x0A;
        internal const byte BVLC_ORIGINAL_BROADCAST_NPDU = 0x0B;

        readonly UdpClient udp;
        readonly BacnetAddress broadcast;
        bool started, disposed;

        public BacnetIpUdpProtocolTransport(string localIPAddress, int port)
        {
            udp = new UdpClient(new IPEndPoint(IPAddress.Parse(localIPAddress), 0));
            broadcast = new BacnetAddress(new IPEndPoint(IPAddress.Parse(localIPAddress), port));
            Bvlc = new BVLC(this);
        }

        public event MessageReceivedHandler MessageReceived;

        public int HeaderLength => 4;

        public BVLC Bvlc { get; }

        public BacnetAddress GetBroadcastAddress() => broadcast;

        public void Start()
        {
            if (started)
                return;
            started = true;
            new Thread(Receive) { IsBackground = true, Name = "BACnet/IP receive" }.Start();
        }

        void Receive()
        {
            while (!disposed)
            {
                IPEndPoint from = null;
                byte[] frame;
                try
                {
                    frame = udp.Receive(ref from);
                }
                catch (Exception) when (!disposed)
                {
                    continue;
                }
                catch (Exception)
                {
                    return;
                }
                // Only NPDUs go up; results and table acks from a BBMD are taken by nothing here.
                if (frame.Length > HeaderLength && frame[0] == BVLL_TYPE_BACNET_IP &&
                    (frame[1] == BVLC_ORIGINAL_UNICAST_NPDU || frame[1] == BVLC_ORIGINAL_BROADCAST_NPDU))
                    MessageReceived?.Invoke(this, frame, HeaderLength, frame.Length - HeaderLength, new BacnetAddress(from));
            }
        }

        /// <summary>
        /// Sends dataLength bytes at offset; the link header goes into the HeaderLength bytes kept
        /// free before them. A UDP send leaves at once, so it never waits. Returns the bytes sent.
        /// </summary>
        public int Send(byte[] buffer, int offset, int dataLength, BacnetAddress address, bool waitForTransmission, int timeout)
        {
            byte function = address.Equals(broadcast) ? BVLC_ORIGINAL_BROADCAST_NPDU : BVLC_ORIGINAL_UNICAST_NPDU;
            return SendBvlc(address.ToEndPoint(), function, buffer.Skip(offset).Take(dataLength).ToArray());
        }

        internal int SendBvlc(IPEndPoint to, byte function, byte[] data)
        {
            int length = HeaderLength + data.Length;
            byte[] frame = new byte[] { BVLL_TYPE_BACNET_IP, function, (byte)(length >> 8), (byte)length }.Concat(data).ToArray();
            return udp.Send(frame, frame.Length, to);
        }

        public void Dispose()
        {
            disposed = true;
            udp.Close();
        }

        /// <summary>
        /// Virtual link layer requests to a BBMD. They only send; the BBMD's answer is not waited for.
        /// </summary>
        public class BVLC
        {
            public const byte WRITE_BROADCAST_DISTRIBUTION_TABLE = 0x01;
            public const byte READ_BROADCAST_DIST_TABLE = 0x02;
            public const byte READ_BROADCAST_DIST_TABLE_ACK = 0x03;
            public const byte READ_FOREIGN_DEVICE_TABLE = 0x06;
            public const byte READ_FOREIGN_DEVICE_TABLE_ACK = 0x07;

            readonly BacnetIpUdpProtocolTransport transport;

            internal BVLC(BacnetIpUdpProtocolTransport transport)
            {
                this.transport = transport;
            }

            public void SendReadFDRTable(IPEndPoint bbmd) => transport.SendBvlc(bbmd, READ_FOREIGN_DEVICE_TABLE, new byte[0]);

            public void SendReadBroadCastTable(IPEndPoint bbmd) => transport.SendBvlc(bbmd, READ_BROADCAST_DIST_TABLE, new byte[0]);

            /// <summary>
            /// Each entry is 10 bytes: the BBMD's address and port, then its broadcast mask.
            /// </summary>
            public void SendWriteBroadCastTable(IPEndPoint bbmd, List<Tuple<IPEndPoint, IPAddress>> entries)
            {
                byte[] data = entries.SelectMany(e => new BacnetAddress(e.Item1).adr.Concat(e.Item2.GetAddressBytes())).ToArray();
                transport.SendBvlc(bbmd, WRITE_BROADCAST_DISTRIBUTION_TABLE, data);
            }
        }
    }
}
