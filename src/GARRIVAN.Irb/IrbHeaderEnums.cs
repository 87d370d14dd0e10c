namespace GARRIVAN.Irb
{
    /// <summary>
    /// Header bits 7-5. LM_Quiet marks a bootloader frame from a device.
    /// </summary>
    public enum IrbFamily : byte
    {
        LM = 0,
        LM_Quiet = 1,
        LM_QuietDiagnostic = 2,
    }

    /// <summary>
    /// Header bits 4-3.
    /// </summary>
    public enum IrbAddressMode : byte
    {
        Broadcast = 0,
        Point = 1,
        Multicast = 2,
        BitMapped = 3,
        Normal = Point,
    }

    /// <summary>
    /// Header bits 2-1.
    /// </summary>
    public enum IrbInfraredRouting : byte
    {
        NonIr = 0,
    }

    /// <summary>
    /// Messages read from a buffer are never given a direction, so Inbound, the message from a
    /// device, must stay 0.
    /// </summary>
    public enum IrbMsgDirection : byte
    {
        Inbound = 0,
        Outbound = 1,
        FromDevice = Inbound,
    }
}
