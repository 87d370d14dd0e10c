namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Command bytes of the device bootloader: the first payload byte of a bootloader frame. Block
/// writes (0x42) and the memory types of MemoryEnum ('E', 'F') are written literally by the callers.
/// </summary>
public enum EepromBootLoadCmdEnum : byte
{
    SetAddress = 0x41,          // 'A' address (3 bytes, high first); answers 0x0D
    BlockLoad = 0x42,           // 'B' length (2 bytes), memory, then the data
    ExitBootloader = 0x45,      // 'E' leave the bootloader and start the application; answers 0x0D
    AddSafetyJump = 0x4A,       // 'J' hard reset flag, inhibit flag; answers 0x0D
    GetMD5Checksum = 0x4D,      // 'M' kind ('a' or 'p'), memory, value (4 bytes); answers the 16-byte digest
    GetProcessorName = 0x53,    // 'S' answers the bootloader's name
    UnlockProcessor = 0x75,     // 'u' answers "UNLOCKED!"
    GetBootVersion = 0x56,      // 'V' answers two ASCII digits
    CheckBlockSupport = 0x62,   // 'b' answers 'Y' and the page size (2 bytes)
    ErasePage = 0x65,           // 'e' page (2 bytes); answers 0x0D
    BlockRead = 0x67,           // 'g' length (2 bytes), memory; answers the data
    SetupAndJump = 0x6A,        // 'j' bootloader 18: set up the loaded image and start it; answers 0x0D
    ReadSignature = 0x73,       // 's' answers the three signature bytes
    SelectDeviceType = 0x54,    // 'T' device type, hardware, version (2), length (4), MD5 (16); answers 0x0D
    WakeUp = 0x55,              // 0x55 bytes sent to wake the bus, not answered
}
