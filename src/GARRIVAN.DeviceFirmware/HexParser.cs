using System;
using System.IO;

namespace GARRIVAN.DeviceFirmware
{
	/// <summary>
	/// Reads an Intel HEX file into a memory image of a given size (flash or EEPROM).
	/// Bytes the file does not set keep the erased value 0xFF.
	/// </summary>
	public class HexParser
	{
		private readonly byte[] _data;

		/// <summary>
		/// One past the highest address the file sets, i.e. the size of the data it holds.
		/// </summary>
		public UInt32 LastAddress { get; private set; }

		public HexParser(StreamReader reader, UInt32 size)
		{
			_data = new byte[size];
			for (int i = 0; i < _data.Length; i++) _data[i] = 0xFF;

			UInt32 baseAddress = 0;
			int lineNum = 0;
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				lineNum++;
				line = line.Trim();
				if (line.Length == 0) continue;

				byte[] record = ParseRecord(line, lineNum);
				int count = record[0];
				UInt32 address = baseAddress + (UInt32)((record[1] << 8) | record[2]);
				switch (record[3])
				{
					case 0x00: // data
						if (address + count > size)
						{
							throw new HexParserException($"Address 0x{address + count - 1:X} is beyond the memory size 0x{size:X}", lineNum);
						}
						Array.Copy(record, 4, _data, address, count);
						LastAddress = Math.Max(LastAddress, address + (UInt32)count);
						break;
					case 0x01: // end of file
						return;
					case 0x02: // extended segment address
						baseAddress = (UInt32)((record[4] << 8) | record[5]) << 4;
						break;
					case 0x04: // extended linear address
						baseAddress = (UInt32)((record[4] << 8) | record[5]) << 16;
						break;
					case 0x03: // start segment address
					case 0x05: // start linear address
						break;
					default:
						throw new HexParserException("Unknown record type " + record[3], lineNum);
				}
			}
			throw new HexParserException("Missing end of file record", lineNum);
		}

		/// <summary>
		/// Returns the record's bytes: count, address (2), type, data, checksum.
		/// </summary>
		private static byte[] ParseRecord(string line, int lineNum)
		{
			if (line[0] != ':' || line.Length < 11 || line.Length % 2 == 0)
			{
				throw new HexParserException("Malformed record: " + line, lineNum);
			}

			byte[] record = new byte[(line.Length - 1) / 2];
			byte sum = 0;
			try
			{
				for (int i = 0; i < record.Length; i++)
				{
					record[i] = Convert.ToByte(line.Substring(1 + 2 * i, 2), 16);
					sum += record[i];
				}
			}
			catch (Exception e)
			{
				throw new HexParserException("Malformed record: " + line, lineNum, e);
			}

			if (record.Length != record[0] + 5)
			{
				throw new HexParserException("Record length does not match its byte count", lineNum);
			}
			if (sum != 0)
			{
				throw new HexParserException("Checksum error", lineNum);
			}
			if ((record[3] == 0x02 || record[3] == 0x04) && record[0] != 2)
			{
				throw new HexParserException("Malformed address record", lineNum);
			}
			return record;
		}

		public byte[] Data()
		{
			return _data;
		}
	}
}
