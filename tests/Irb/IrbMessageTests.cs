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
