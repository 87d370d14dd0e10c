using GARRIVAN.Irb;
using Xunit;

namespace GARRIVAN.Tests.Irb;

public class IrbMessageTests
{
    [Fact]
    public void BuiltMessageRoundTripsThroughItsBytes()
    {
        var builder = new IrbMessageBuilder(0x01020304u, 0x0A0B0C0Du, IrbFunctionCodeEnum.SystemGet, IrbSFC.SwitchParams);
        builder.Payload.AddRange(new byte[] { 7, 8 });
        var sent = builder.ToMessage();

        var bytes = sent.ToByteArray();
        Assert.Equal(new byte[] { 0xAA, 0xAA }, bytes.Take(2));
        Assert.Equal(0, IrbMessage.Checksum(bytes.Skip(2).ToArray()));

        var parsed = new IrbMessage(bytes.Skip(2).ToList());
        Assert.Equal(IrbAddressMode.Point, parsed.AddressMode);
        Assert.Equal(sent.SequenceId, parsed.SequenceId);
        Assert.Equal(0x01020304u, parsed.SourceSerialNo.Id);
        Assert.Equal(new List<byte> { 1, 2, 3, 4 }, parsed.SourceSerialNo.ToArray());
        Assert.Equal(0x0A0B0C0Du, parsed.DestinationSerialNo.Id);
        Assert.Equal(IrbFunctionCodeEnum.SystemGet, parsed.FunctionCode);
        Assert.Equal(IrbSFC.SwitchParams, parsed.SubFunctionCode);
        Assert.Equal(new List<byte> { (byte)IrbSFC.SwitchParams, 7, 8 }, parsed.Payload);
        Assert.Contains("<DestMAC_HEX>A0.B0.C0.D</DestMAC_HEX>", parsed.ToXML(3).Replace("\r", ""));
    }
}

public class IrbReplyMatchingTests
{
    static IrbMessage Reply(IrbMessage request, uint source, IrbFunctionCodeEnum code, byte? sequence = null)
    {
        var builder = new IrbMessageBuilder(source, request.SourceSerialNo.Id, code);
        var reply = new IrbMessage(builder.ToMessage().ToByteArray().Skip(2).ToList());
        // a device answers with the request's sequence id: patch it into the frame
        var bytes = reply.ToByteArray().Skip(2).ToList();
        bytes[1] = sequence ?? request.SequenceId;
        return new IrbMessage(bytes);
    }

    [Fact]
    public void RepliesAreMatchedByAddressSequenceAndCode()
    {
        var request = new IrbMessageBuilder(0xFFFF1111u, 0x100u, IrbFunctionCodeEnum.ShadeCountRequest).ToMessage();

        Assert.True(IrbMessage.SendRequestCheck(request, Reply(request, 0x100u, IrbFunctionCodeEnum.ShadeCount)));
        Assert.False(IrbMessage.SendRequestCheck(request, Reply(request, 0x100u, IrbFunctionCodeEnum.MacReport)));
        Assert.False(IrbMessage.SendRequestCheck(request, Reply(request, 0x200u, IrbFunctionCodeEnum.ShadeCount)));
        Assert.False(IrbMessage.SendRequestCheck(request, Reply(request, 0x100u, IrbFunctionCodeEnum.ShadeCount, (byte)(request.SequenceId + 1))));
        Assert.True(IrbMessage.SendWaitForAckCheck(request, Reply(request, 0x100u, IrbFunctionCodeEnum.MacReport)));

        var query = new IrbMessageBuilder(0xFFFF1111u, 0x100u, IrbFunctionCodeEnum.LoadAckQuery).ToMessage();
        Assert.True(IrbMessage.SendRequestMultipleCheck(query, Reply(query, 0x100u, IrbFunctionCodeEnum.CCTAck, 0)));
        Assert.False(IrbMessage.SendRequestMultipleCheck(query, Reply(query, 0x101u, IrbFunctionCodeEnum.LoadAck)));
    }

    [Fact]
    public void BootloaderRepliesAreTheDevicesOwnFrames()
    {
        var builder = IrbMessageBuilder.CreateBootLoaderMsg();
        builder.Payload.AddRange(new byte[] { 0x55 });
        var request = builder.ToMessage();
        Assert.True(request.IsBootLoader);

        // a bootloader frame from the device: LM_Quiet family, length, payload
        IrbMessage FromDevice(string text) => new IrbMessage(new List<byte> { (byte)IrbFamily.LM_Quiet << 5, (byte)text.Length }.Concat(System.Text.Encoding.ASCII.GetBytes(text)).ToList());

        Assert.True(IrbMessage.SendBootloaderUnlockequestCheck(request, FromDevice("UNLOCKED!")));
        Assert.False(IrbMessage.SendBootloaderUnlockequestCheck(request, FromDevice("LOCKED")));
        Assert.True(IrbMessage.SendBootloaderAddressRequestCheck(request, FromDevice("\rOK")));
        Assert.False(IrbMessage.SendRequestCheck(request, FromDevice("U")));
        Assert.True(IrbMessage.SendRequestCheck(request, FromDevice("V")));
    }

    [Fact]
    public void ShortOrBadFramesAreCaught()
    {
        var frame = new IrbMessageBuilder(0x1u, 0x2u, IrbFunctionCodeEnum.SystemSet, IrbSFC.SwitchParams).ToMessage().ToByteArray().Skip(2).ToList();
        // the length byte claims more payload than the frame holds
        Assert.ThrowsAny<ArgumentException>(() => new IrbMessage(frame.Take(12).ToList()));
        frame[12] ^= 0x40;
        Assert.NotEqual(0, IrbMessage.Checksum(frame.ToArray()));
    }

    [Fact]
    public void ArrayAndStringHelpersKeepIrbByteOrder()
    {
        Assert.Equal(new byte[] { 0x12, 0x34 }, IrbArray.ToBytes((ushort)0x1234));
        Assert.Equal(0x010203u, IrbArray.BytesToUInt(new byte[] { 1, 2, 3 }, 0, 3));
        Assert.Equal(0x010203040506ul, IrbArray.BytesToULong(new byte[] { 1, 2, 3, 4, 5, 6 }, 0, 6));
        Assert.Throws<ArgumentException>(() => IrbArray.BytesToUShort(new byte[] { 1 }, 0));

        var builder = new IrbMessageBuilder(0x1u, 0x2u, IrbFunctionCodeEnum.SystemSet, IrbSFC.ButtonDescription);
        builder.Payload.AddRange(IrbString.ToArray("  Lobby ", 8));
        Assert.Equal(9, builder.Payload.Count);
        Assert.Equal("Lobby", IrbString.ToString(builder.ToMessage(), 1));
        Assert.Equal(IrbMessage.MaxPayloadLength, IrbString.ToArray("x", 40).Count);
        Assert.Equal("a-b", IrbString.Combine("a", "-", "b"));
    }
}
