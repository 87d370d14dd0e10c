using System.Collections;

namespace GARRIVAN.Irb
{
    /// <summary>
    /// Class containing static methods to help deal with the byte arrays in IrbMessages
    /// </summary>
    public static class IrbArray
    {
        /// <summary>
        /// Converts a BitArray to an array of bytes
        /// </summary>
        /// <param name="bits">BitArray to convert to bytes</param>
        /// <param name="length">length of the resulting byte array</param>
        /// <returns>A byte array of the BitArray</returns>
        public static List<byte> ToArray(this BitArray bits, int length)
        {
            // CopyTo packs bit 0 of the BitArray into the lowest bit of byte 0; length must be at
            // least ceil(bits.Length / 8) or CopyTo throws, and extra bytes stay zero.
            byte[] temp = new byte[length];
            bits.CopyTo(temp, 0);

            return temp.ToList();
        }


        /// <summary>
        /// Converts a selection of bytes in an IRB Message into a BitArray
        /// </summary>
        /// <param name="msg">IRB Message where the bytes are located</param>
        /// <param name="startingIndex">Starting index of the bytes</param>
        /// <param name="length">length of the byte range</param>
        /// <returns></returns>
        public static BitArray ToBitArray(IrbMessage msg, byte startingIndex, int length)
        {
            // Returns an empty BitArray instead of throwing when the range runs past the payload,
            // so callers must check Length before reading bits.
            if (msg.PayloadLength < (startingIndex + length))
            {
                return new BitArray(0);
            }

            byte[] b = new byte[length];
            for (int iCount = 0; iCount < length; iCount++)
            {
                // Payload copies the whole list on every read, so this loop makes one list copy
                // per byte.
                b[iCount] = msg.Payload[iCount + startingIndex];
            }

            return new BitArray(b);
        }

        
        /// <summary>
        /// Returns a uint which is two consecutive bytes in an IRB message.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="startingIndex"></param>
        /// <returns></returns>
        public static ushort BytesToUShort(IrbMessage msg, int startingIndex)
        {
            return IrbArray.BytesToUShort(msg.Payload.ToArray(), startingIndex);
        }

        /// <summary>
        /// Returns an ushort which is two consecutive bytes in a buffer.
        /// </summary> 
        /// <param name="buffer"></param>
        /// <param name="startingIndex"></param>
        /// <returns></returns>
        public static ushort BytesToUShort(byte[] buffer, int startingIndex)
        {
            // Needs two bytes from startingIndex; a negative startingIndex still reaches the
            // indexer and throws IndexOutOfRangeException.
            if(buffer.Length<(startingIndex+2))
            {
                throw new ArgumentException("Starting index is outside the range of the given buffer");
            }

            ushort nTotal =  0;
            // Big endian: the first byte is the high byte, so 0x12 0x34 gives 0x1234.
            nTotal |= (ushort)(buffer[startingIndex] << 8);
            nTotal |= buffer[startingIndex + 1];

            return nTotal;
        }

        /// <summary>
        /// Returns a short which is two consecutive bytes in an IRB message.
        /// </summary>
        /// <param name="msg">IRB Message where the short is stored</param>
        /// <param name="startingIndex">Starting index of the short</param>
        /// <returns>Converted short</returns>
        public static short BytesToShort(IrbMessage msg, int startingIndex)
        {
            return IrbArray.BytesToShort(msg.Payload.ToArray(), startingIndex);
        }
        

        /// <summary>
        /// Returns an short which is two consecutive bytes in a buffer.
        /// </summary>
        /// <param name="buffer">Buffer where the short is stored</param>
        /// <param name="startingIndex">Starting index of the short</param>
        /// <returns>Converted short</returns>
        public static short BytesToShort(byte[] buffer, int startingIndex)
        {
            if (buffer.Length < (startingIndex + 2))
            {
                throw new ArgumentException("Starting index is outside the range of the given buffer");
            }

            short nTotal = 0;
            // A first byte of 0x80 or more makes a negative result, for example 0xFF 0xFE gives
            // -2.
            nTotal |= (short)(buffer[startingIndex] << 8);
            nTotal |= buffer[startingIndex + 1];

            return nTotal;
        }


        /// <summary>
        /// Gets a UInt32 from a range of bytes from an IrbMessage
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="offset"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static uint BytesToUInt(IrbMessage msg, int offset, int length)
        {
            return BytesToUInt(msg.Payload.ToArray(), offset, length);
        }

        /// <summary>
        /// Gets a UInt32 from a range of bytes from the buffer
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static uint BytesToUInt(byte[] buffer, int offset, int length)
        {
            if (buffer.Length<(offset+length))
            {
                throw new ArgumentException("Starting index is outside the range of the given buffer");
            }

            // Accumulates big endian into an int; lengths above 4 shift past 32 bits, and C# masks
            // the shift count to 5 bits, so the extra bytes fold back into low positions.
            int value = 0;
            for(int i=0;i<length; i++)
            {
                // For length 3 the shifts are 16, 8 and 0, so 0x01 0x02 0x03 gives 0x010203.
                int shift = (length - i - 1);
                value |= (buffer[i + offset] << (shift * 8));
            }

            return (uint)value;
        }

        public static ulong BytesToULong(IrbMessage msg, int startingIndex, int length = 8)
        {
            return BytesToULong(msg.Payload.ToArray(), startingIndex, length);
        }

        public static ulong BytesToULong(byte[] buffer, int startingIndex, int length)
        {
            if (buffer.Length < (startingIndex + length))
            {
                throw new ArgumentException("Starting index is outside the range of the given buffer");
            }

            ulong nTotal = 0;            
            for (int i = 0; i < length; i++)
            {
                int shift = (length - i - 1);
                nTotal |= ((ulong)buffer[i + startingIndex] << (shift * 8));
            }

            return nTotal;
        }


        /// <summary>
        /// Converts an unsigned short into a two item byte array
        /// </summary>
        /// <param name="v">Any given ushort</param>
        /// <returns>Two byte big-edian byte array</returns>
        public static byte[] ToBytes(ushort v)
        {
            return [(byte)((v >> 8)&0xFF), (byte)(v & 0xFF)];
        }


        /// <summary>
        /// converts a short (two bytes, big endian) to a two element byte array
        /// </summary>
        /// <param name="v">value to convert</param>
        /// <returns>Two byte array, big endian</returns>
        public static byte[] ToBytes(short v)
        {
            return [(byte)((v >> 8) & 0xFF), (byte)(v & 0xFF)];
        }


        /// <summary>
        /// Converts a uint into a byte buffer
        /// </summary>
        /// <param name="value">32 bit unsigned int</param>
        /// <param name="length">Length of the resulting buffer</param>
        /// <returns>buffer containing big endian representation of the given int</returns>
        public static byte[] ToBytes(uint value, int length)
        {
            // A length of zero or less is rejected before the buffer is allocated.
            if(length<1)
            {
                throw new ArgumentOutOfRangeException("length must be more or equal 1");
            }

            byte[] buffer = new byte[length];
            for(int i=0; i<length;i++)
            {
                // Big endian output; lengths below 4 drop the high bytes, for example 0x01020304
                // with length 2 gives 0x03 0x04.
                int shift = (length - i - 1);
                // For lengths above 4, shifts of 32 or more on a uint are masked to the low 5
                // bits, so the leading bytes repeat lower bytes instead of being zero.
                buffer[i] = (byte)((value >> (shift * 8)));
            }

            return buffer;
        }

        /// <summary>
        /// Converts a unsigned long into a byte buffer
        /// </summary>
        /// <param name="value">64 bit unsigned short</param>
        /// <param name="length">Length of the resulting buffer</param>
        /// <returns>buffer containing big endian representation of the given long</returns>
        public static byte[] ToBytes(ulong value, int length)
        {
            if (length < 1)
            {
                throw new ArgumentOutOfRangeException("length must be more or equal 1");
            }

            byte[] buffer = new byte[length];
            for (int i = 0; i < length; i++)
            {
                int shift = (length - i - 1);
                // A ulong shift is masked to 6 bits, so only lengths up to 8 give zero padding in
                // the leading bytes.
                buffer[i] = (byte)((value >> (shift * 8)));
            }

            return buffer;
        }


        /// <summary>
        /// Returns true if the given byte arrays are both valid arrays and of equal value.
        /// </summary>
        /// <param name="b1">Byte array 1</param>
        /// <param name="b2">Byte array 2</param>
        /// <returns>true if both arrays are valid and of equal value.</returns>
        public static bool Equals(byte[] b1, byte[] b2)
        {
            // Two null arrays compare as unequal, unlike Enumerable.SequenceEqual.
            if(b1==null)
            {
                return false;
            }

            if(b2==null)
            {
                return false;
            }

            if(b1.Length!=b2.Length)
            {
                return false;
            }

            for(int i=0; i<b1.Length; i++)
            {
                if(b1[i]!=b2[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
