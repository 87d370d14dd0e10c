// Stand-in for the BACnet library System.IO.BACnet (not served here): the growing byte buffer and
// the ASN.1 tag and value coding of BACnet (application and context tags, opening and closing
// tags) for the value types used here.
using System.Linq;
using System.Text;
using static System.IO.BACnet.BacnetApplicationTags;

namespace System.IO.BACnet.Serialize
{
    public class EncodeBuffer
    {
        public byte[] buffer = new byte[64];
        public int offset;

        public void Add(byte value)
        {
            Add(new[] { value });
        }

        public void Add(byte[] values)
        {
            if (offset + values.Length > buffer.Length)
                Array.Resize(ref buffer, Math.Max(buffer.Length * 2, offset + values.Length));
            Array.Copy(values, 0, buffer, offset, values.Length);
            offset += values.Length;
        }

        public byte[] ToArray()
        {
            byte[] result = new byte[offset];
            Array.Copy(buffer, result, offset);
            return result;
        }
    }

    public static class ASN1
    {
        /// <summary>
        /// Writes a tag: number in the high nibble (15 and a second byte above 14), bit 3 for a
        /// context tag, and the length in the low three bits (5 and extra bytes above 4).
        /// </summary>
        public static void encode_tag(EncodeBuffer buffer, byte tagNumber, bool contextSpecific, uint length)
        {
            buffer.Add((byte)((uint)(tagNumber <= 14 ? tagNumber << 4 : 0xF0) | (contextSpecific ? 0x08u : 0u) | (length <= 4 ? length : 5u)));
            if (tagNumber > 14)
                buffer.Add(tagNumber);
            if (length > 65535)
                buffer.Add(new byte[] { 255 }.Concat(BigEndian(length, 4)).ToArray());
            else if (length > 253)
                buffer.Add(new byte[] { 254 }.Concat(BigEndian(length, 2)).ToArray());
            else if (length > 4)
                buffer.Add((byte)length);
        }

        public static void encode_opening_tag(EncodeBuffer buffer, byte tagNumber) => buffer.Add((byte)(tagNumber << 4 | 0x0E));

        public static void encode_closing_tag(EncodeBuffer buffer, byte tagNumber) => buffer.Add((byte)(tagNumber << 4 | 0x0F));

        public static bool is_opening_tag(byte[] buffer, int offset) => (buffer[offset] & 0x0F) == 0x0E;

        public static bool is_closing_tag(byte[] buffer, int offset) => (buffer[offset] & 0x0F) == 0x0F;

        public static void encode_application_octet_string(EncodeBuffer buffer, byte[] octets, int offset, int count)
        {
            encode_application_value(buffer, new BacnetValue(BACNET_APPLICATION_TAG_OCTET_STRING, octets.Skip(offset).Take(count).ToArray()));
        }

        public static void encode_application_value(EncodeBuffer buffer, BacnetValue value) => encode_value(buffer, (byte)value.Tag, false, value);

        public static void encode_context_value(EncodeBuffer buffer, byte tagNumber, BacnetValue value) => encode_value(buffer, tagNumber, true, value);

        static void encode_value(EncodeBuffer buffer, byte tagNumber, bool contextSpecific, BacnetValue value)
        {
            // Only unsigned, enumerated, object id, signed, octet string and character string
            // values are coded here, and other tags throw. The BACnet library also codes types
            // such as REAL, BOOLEAN and NULL.
            byte[] content = value.Tag switch
            {
                BACNET_APPLICATION_TAG_UNSIGNED_INT or BACNET_APPLICATION_TAG_ENUMERATED => Unsigned(Convert.ToUInt32(value.Value)),
                BACNET_APPLICATION_TAG_OBJECT_ID => BigEndian(Convert.ToUInt32(value.Value), 4),
                BACNET_APPLICATION_TAG_SIGNED_INT => Signed(Convert.ToInt32(value.Value)),
                BACNET_APPLICATION_TAG_OCTET_STRING => (byte[])value.Value,
                // Character set 0 (UTF-8) comes first.
                BACNET_APPLICATION_TAG_CHARACTER_STRING => new byte[] { 0 }.Concat(Encoding.UTF8.GetBytes(Convert.ToString(value.Value))).ToArray(),
                _ => throw new NotSupportedException($"Values tagged {value.Tag} are not encoded here"),
            };
            encode_tag(buffer, tagNumber, contextSpecific, (uint)content.Length);
            buffer.Add(content);
        }

        /// <summary>
        /// Reads a tag at offset and returns its size in bytes (the content follows it).
        /// </summary>
        public static int decode_tag(byte[] buffer, int offset, out byte tagNumber, out bool contextSpecific, out uint length)
        {
            int size = 1;
            tagNumber = (byte)(buffer[offset] >> 4);
            if (tagNumber == 15)
                tagNumber = buffer[offset + size++];
            contextSpecific = (buffer[offset] & 0x08) != 0;
            length = (uint)(buffer[offset] & 0x07);
            if (length == 5)
            {
                byte first = buffer[offset + size++];
                int extra = first == 255 ? 4 : first == 254 ? 2 : 0;
                length = extra == 0 ? first : FromBigEndian(buffer, offset + size, extra);
                size += extra;
            }
            return size;
        }

        /// <summary>
        /// Reads one tagged value and moves offset past it. An application tag names its own type;
        /// a context tag is read as the type the caller expects there.
        /// </summary>
        public static BacnetValue decode_value(byte[] buffer, ref int offset, BacnetApplicationTags contextType = BACNET_APPLICATION_TAG_UNSIGNED_INT)
        {
            offset += decode_tag(buffer, offset, out byte tagNumber, out bool contextSpecific, out uint length);
            BacnetApplicationTags tag = contextSpecific ? contextType : (BacnetApplicationTags)tagNumber;
            int start = offset;
            offset += (int)length;
            // Decoding covers the same few types as encode_value, so a REAL or BOOLEAN from a
            // device throws here, unlike the library.
            object value = tag switch
            {
                BACNET_APPLICATION_TAG_UNSIGNED_INT or BACNET_APPLICATION_TAG_ENUMERATED or BACNET_APPLICATION_TAG_OBJECT_ID => FromBigEndian(buffer, start, (int)length),
                BACNET_APPLICATION_TAG_SIGNED_INT => buffer.Skip(start).Take((int)length).Aggregate(length > 0 && buffer[start] >= 0x80 ? -1 : 0, (v, b) => v << 8 | b),
                BACNET_APPLICATION_TAG_OCTET_STRING => buffer.Skip(start).Take((int)length).ToArray(),
                BACNET_APPLICATION_TAG_CHARACTER_STRING => Encoding.UTF8.GetString(buffer, start + 1, (int)length - 1),
                _ => throw new NotSupportedException($"Values tagged {tagNumber} are not decoded here"),
            };
            return new BacnetValue(tag, value);
        }

        static byte[] Unsigned(uint value) => BigEndian(value, value < 0x100 ? 1 : value < 0x10000 ? 2 : value < 0x1000000 ? 3 : 4);

        static byte[] Signed(int value) => BigEndian((uint)value, value >= -0x80 && value < 0x80 ? 1 : value >= -0x8000 && value < 0x8000 ? 2 : value >= -0x800000 && value < 0x800000 ? 3 : 4);

        static byte[] BigEndian(uint value, int count) => Enumerable.Range(0, count).Select(i => (byte)(value >> (8 * (count - 1 - i)))).ToArray();

        static uint FromBigEndian(byte[] buffer, int offset, int count) => buffer.Skip(offset).Take(count).Aggregate(0u, (v, b) => v << 8 | b);
    }
}
