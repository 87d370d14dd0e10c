namespace GARRIVAN.Irb
{
    /// <summary>
    /// The function code byte of an IRB message. Reads and writes of a settings table carry the
    /// table's IrbSFC as the first payload byte; the other spellings callers use name the same two codes.
    /// </summary>
    public enum IrbFunctionCodeEnum : byte
    {
        Undefined = 0x00,
        SystemGet = 0x01,
        SystemSet = 0x02,
        Execute = 0x03,
        LoadAck = 0x04,
        LoadAckQuery = 0x05,
        CCTAck = 0x06,
        ShortAddress = 0x07,
        ShadeCountRequest = 0x08,
        ShadeCount = 0x09,
        MacReport = 0x0A,
        MacResponse = 0x0B,
        ArbRequest = 0x0C,
        BootLoad = 0x0D,
        BootLoading = 0x0E,

        READ = SystemGet,
        ReadRequest = SystemGet,
        ReadSubfunctionRequest = SystemGet,
        GetParam = SystemGet,
        GetValue = SystemGet,
        GetParamsOrData = SystemGet,
        IdentifyRead = SystemGet,
        WRITE = SystemSet,
        Write = SystemSet,
        WriteRequest = SystemSet,
        WriteSubfunctionRequest = SystemSet,
        SetParam = SystemSet,
        SetValue = SystemSet,
        LoadSpecificParams = SystemSet,
        IrbSimpleMessage = SystemSet,
        ExecuteFunction = Execute,
        Load_Ack = LoadAck,
        COMPONENT_SHADE = ShadeCount,
    }
}
