/*
 * Declares the firmware operations a client can call. They query the current or latest firmware
 * version for one device or for all devices, fetch a specific build or its metadata, and list or
 * fetch device parameter files.
 */
using System.Threading.Tasks;

namespace GARRIVAN.RalbeNix
{
    public interface IFirmwareConsumer
    {
        /// <summary>
        /// This is the only synchronous member; it takes a FirmwareBranch and returns nothing.
        /// </summary>
        void SetFirmwareBranch(FirmwareBranch branch);
        Task<CloudResponse> GetDeviceFirmwareVersion(string device);
        Task<CloudResponse> GetAllDeviceFirmwareVersions();
        Task<CloudResponse> GetDeviceLatestFirmwareVersion(string device);
        Task<CloudResponse> GetAllDeviceLatestFirmwareVersions();
        /// <summary>
        /// A build is identified by device, hardware version and firmware version together, and
        /// GetSpecificFirmwareMeta takes the same three.
        /// </summary>
        Task<FirmwareDownload> DownloadSpecificFirmware(string device, string hardwareVersion, string firmwareVersion);
        Task<FirmwareMetaDataResponse> GetSpecificFirmwareMeta(string device, string hardwareVersion, string firmwareVersion);
        Task<CloudResponse> GetDeviceParameterFileList();
        Task<CloudResponse> GetDeviceParameterFile(string deviceInfoName);
    }
}
