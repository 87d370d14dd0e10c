// Plain stand-in of the bootloaders of the IRB devices behind the BACnet stand-in device (part of
// BacnetStandInDevice). A boot load request addressed to a device puts that device into its
// bootloader; the bootloader frames that follow reach it alone. Each bootloader keeps the flash and
// EEPROM written to it and answers reads, MD5 digests, its name, version, signature and page size
// from its own memory and settings, until it is told to start its application.
using GARRIVAN.Domain.CommissioningProcesses;
using GARRIVAN.Irb;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace StandInDevices
{
    public sealed partial class BacnetStandInDevice
    {
        /// <summary>A device's bootloader: its processor's settings and memory.</summary>
        public sealed class Bootloader
        {
            public string Name { get; set; } = "AVRBOOT";
            public byte Version { get; set; } = 17;
            public byte[] Signature { get; set; } = { 0x1E, 0x95, 0x0F };
            public int PageSize { get; set; }
            public byte[] Flash { get; }
            public byte[] Eeprom { get; }

            /// <summary>Times the bootloader started the application.</summary>
            public int Restarts { get; internal set; }

            internal uint Address;
            internal byte BlockMemory;
            internal int BlockLength;
            internal List<byte> Block;

            public Bootloader(int flashSize = 32768, int eepromSize = 1024, int pageSize = 128)
            {
                Flash = Enumerable.Repeat((byte)0xFF, flashSize).ToArray();
                Eeprom = Enumerable.Repeat((byte)0xFF, eepromSize).ToArray();
                PageSize = pageSize;
            }

            internal byte[] Memory(byte memory) => memory == (byte)MemoryEnum.EEProm ? Eeprom : Flash;
        }

        /// <summary>Bootloaders by serial number; a device without one gets the default one when it enters it.</summary>
        public Dictionary<uint, Bootloader> Bootloaders { get; } = new();

        /// <summary>The device running its bootloader, or null.</summary>
        public uint? InBootloader { get; private set; }

        /// <summary>Set by the boot loading broadcast (traffic silenced for boot loading), cleared by its zero flag.</summary>
        public bool Silenced { get; private set; }

        /// <summary>
        /// Handles the boot load messages of the IRB; false when the message gets no answer. A boot
        /// load request addressed to a device on the bus puts it into its bootloader.
        /// </summary>
        bool AnswerBootLoadRequest(uint destination, IrbFunctionCodeEnum functionCode, byte[] payload)
        {
            if (functionCode == IrbFunctionCodeEnum.BootLoading)
            {
                Silenced = payload.Length == 0 || payload[0] != 0;
                return false;
            }
            if (functionCode == IrbFunctionCodeEnum.BootLoad && IrbDevices.Contains(destination))
            {
                if (!Bootloaders.ContainsKey(destination))
                    Bootloaders[destination] = new Bootloader();
                InBootloader = destination;
            }
            return true;
        }

        static readonly byte[] Done = { 0x0D };
        static readonly byte[] Unknown = { (byte)'?' };

        /// <summary>The answers of the device in its bootloader to one bootloader frame's payload.</summary>
        IEnumerable<byte[]> AnswerBootloader(byte[] payload)
        {
            if (InBootloader is not uint serial || payload.Length == 0)
                yield break;
            Bootloader boot = Bootloaders[serial];

            if (boot.Block != null)
            {
                // Data of a block load, until its length is reached.
                boot.Block.AddRange(payload.Take(boot.BlockLength - boot.Block.Count));
                if (boot.Block.Count == boot.BlockLength)
                    yield return WriteBlock(boot);
                yield break;
            }
            if (payload.All(b => b == (byte)EepromBootLoadCmdEnum.WakeUp) && payload.Length > 1)
                yield break;

            uint Number(int from, int count) => payload.Skip(from).Take(count).Aggregate(0u, (v, b) => v << 8 | b);
            switch ((EepromBootLoadCmdEnum)payload[0], payload.Length)
            {
                case (EepromBootLoadCmdEnum.SetAddress, 4):
                    boot.Address = Number(1, 3);
                    yield return Done;
                    break;
                case (EepromBootLoadCmdEnum.BlockLoad, 4):
                    boot.BlockLength = (int)Number(1, 2);
                    boot.BlockMemory = payload[3];
                    boot.Block = new List<byte>();
                    break;
                case (EepromBootLoadCmdEnum.BlockRead, 4):
                {
                    int count = (int)Number(1, 2);
                    yield return Read(boot.Memory(payload[3]), boot.Address, count);
                    boot.Address += (uint)count;
                    break;
                }
                case (EepromBootLoadCmdEnum.ErasePage, 3):
                {
                    long start = Number(1, 2) * (long)boot.PageSize;
                    for (long i = start; i < start + boot.PageSize && i < boot.Flash.Length; i++)
                        boot.Flash[i] = 0xFF;
                    yield return Done;
                    break;
                }
                case (EepromBootLoadCmdEnum.GetMD5Checksum, 7) when boot.Version >= 17:
                {
                    byte[] memory = boot.Memory(payload[2]);
                    uint value = Number(3, 4);
                    byte[] bytes = payload[1] == (byte)'p' ? Read(memory, value * (uint)boot.PageSize, boot.PageSize) : Read(memory, 0, (int)value);
                    using MD5 md5 = MD5.Create();
                    yield return md5.ComputeHash(bytes);
                    break;
                }
                case (EepromBootLoadCmdEnum.GetProcessorName, 1):
                    yield return Encoding.ASCII.GetBytes(boot.Name);
                    break;
                case (EepromBootLoadCmdEnum.UnlockProcessor, 1):
                    yield return Encoding.ASCII.GetBytes("UNLOCKED!");
                    break;
                case (EepromBootLoadCmdEnum.GetBootVersion, 1):
                    yield return Encoding.ASCII.GetBytes(boot.Version.ToString("D2"));
                    break;
                case (EepromBootLoadCmdEnum.CheckBlockSupport, 1):
                    yield return new[] { (byte)'Y', (byte)(boot.PageSize >> 8), (byte)boot.PageSize };
                    break;
                case (EepromBootLoadCmdEnum.ReadSignature, 1):
                    yield return boot.Signature;
                    break;
                case (EepromBootLoadCmdEnum.AddSafetyJump, 3):
                    yield return Done;
                    break;
                case (EepromBootLoadCmdEnum.ExitBootloader, 1):
                case (EepromBootLoadCmdEnum.SetupAndJump, 1) when boot.Version >= 18:
                    boot.Restarts++;
                    InBootloader = null;
                    yield return Done;
                    break;
                default:
                    yield return Unknown;
                    break;
            }
        }

        /// <summary>Writes a loaded block at the current address; answers "Error" when it does not fit.</summary>
        static byte[] WriteBlock(Bootloader boot)
        {
            byte[] memory = boot.Memory(boot.BlockMemory), block = boot.Block.ToArray();
            boot.Block = null;
            if (boot.Address + block.Length > memory.Length)
                return Encoding.ASCII.GetBytes("Error");
            block.CopyTo(memory, boot.Address);
            boot.Address += (uint)block.Length;
            // Bootloader 17 and up adds the XOR of the data bytes.
            return boot.Version >= 17 ? new byte[] { 0x0D, block.Aggregate((byte)0, (x, b) => (byte)(x ^ b)) } : Done;
        }

        /// <summary>count bytes from address; past the end of memory reads as erased (0xFF).</summary>
        static byte[] Read(byte[] memory, uint address, int count) =>
            Enumerable.Range(0, count).Select(i => address + i < memory.Length ? memory[address + i] : (byte)0xFF).ToArray();
    }
}
