// Stand-in for the BACnet library System.IO.BACnet (not served here): a device address and a
// tagged property value.
using System.Linq;
using System.Net;

namespace System.IO.BACnet
{
    /// <summary>
    /// A BACnet address: network number and MAC (for BACnet/IP the four address bytes and the port,
    /// high byte first). RoutedSource is the original sender when a router passed the message on.
    /// Two addresses are equal when network and MAC are.
    /// </summary>
    public class BacnetAddress
    {
        public ushort net;
        public byte[] adr;
        public BacnetAddress RoutedSource;

        public BacnetAddress(ushort net, byte[] adr)
        {
            this.net = net;
            this.adr = adr;
        }

        public BacnetAddress(IPEndPoint endPoint)
            : this(0, endPoint.Address.GetAddressBytes().Concat(new[] { (byte)(endPoint.Port >> 8), (byte)endPoint.Port }).ToArray())
        {
        }

        public IPEndPoint ToEndPoint() => new IPEndPoint(new IPAddress(adr.Take(4).ToArray()), adr[4] << 8 | adr[5]);

        public override bool Equals(object obj) => obj is BacnetAddress other && other.net == net && other.adr.SequenceEqual(adr);

        public override int GetHashCode() => adr.Aggregate((int)net, (hash, b) => hash * 31 + b);

        public override string ToString() => adr.Length == 6 ? ToEndPoint().ToString() : BitConverter.ToString(adr);
    }

    /// <summary>
    /// A property value with its application tag. An object identifier is held as the packed
    /// uint (type in the top 10 bits, instance in the low 22).
    /// </summary>
    public struct BacnetValue
    {
        public BacnetApplicationTags Tag;
        public object Value;

        public BacnetValue(BacnetApplicationTags tag, object value)
        {
            Tag = tag;
            Value = value;
        }

        public override string ToString() => Value?.ToString();
    }
}
