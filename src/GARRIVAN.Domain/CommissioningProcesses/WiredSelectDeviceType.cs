using System;
using System.Threading;
using System.Threading.Tasks;
using GARRIVAN.DeviceTypes;
using GARRIVAN.Irb;

namespace GARRIVAN.Domain.CommissioningProcesses;

/// <summary>
/// Tells the bootloader which device type, hardware and firmware version the image is for, with
/// the image's length and MD5.
/// </summary>
public class WiredSelectDeviceType : ICommissioningProcess
{
    private readonly SerialNumber deviceID;
    private readonly PTP_DEVICE_TYPE ptpType;
    private readonly byte hwVersion;
    private readonly Version fwVersion;
    private readonly int length;
    private readonly byte[] md5;
    private readonly IIrbConnection connection;

    public WiredSelectDeviceType(SerialNumber deviceID, PTP_DEVICE_TYPE ptpType, byte hwVersion, Version fwVersion, int length, byte[] md5, IIrbConnection connection)
    {
        this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        this.deviceID = deviceID ?? throw new ArgumentNullException(nameof(deviceID));
        this.ptpType = ptpType;
        this.hwVersion = hwVersion;
        this.fwVersion = fwVersion ?? throw new ArgumentNullException(nameof(fwVersion));
        this.length = length;
        // md5 is appended as given. Its length is not checked here, and the frame grows or shrinks
        // with it.
        this.md5 = md5 ?? throw new ArgumentNullException(nameof(md5));
    }

    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        if (token.IsCancellationRequested) return false;
        progress?.Report($"[{deviceID}]: Selecting device type {ptpType}...");

        // Command, type, hardware, major, minor, length high byte first, then the 16-byte MD5.
        var builder = IrbMessageBuilder.CreateBootLoaderMsg();
        builder.Payload.Add((byte)EepromBootLoadCmdEnum.SelectDeviceType);
        // The device type is sent as one byte.
        builder.Payload.Add((byte)ptpType);
        builder.Payload.Add(hwVersion);
        // Major and minor keep only their low byte: version 2.300 sends minor 44.
        builder.Payload.Add((byte)fwVersion.Major);
        builder.Payload.Add((byte)fwVersion.Minor);
        // A length of 70000 (0x00011170) goes out as 0x00, 0x01, 0x11, 0x70.
        builder.Payload.Add((byte)(length >> 24));
        builder.Payload.Add((byte)(length >> 16));
        builder.Payload.Add((byte)(length >> 8));
        builder.Payload.Add((byte)length);
        builder.Payload.AddRange(md5);

        var reply = await connection.SendBootloadRequest(builder.ToMessage(), IrbMessage.SendBootloaderAddressRequestCheck, token);
        // No progress is reported on failure; the caller sees only false.
        return reply != null && reply != IrbMessage.NullMessage;
    }
}
