/*
 * Generic reply shapes for firmware lists: a list holds one entry per device, each device lists
 * hardware versions, and each hardware version carries a firmware payload of type T.
 * FirmwareDownload pairs a file name with its data stream, and the metadata reply holds its
 * descriptive fields as strings.
 */
using System.Collections.Generic;
using System.IO;

namespace GARRIVAN.RalbeNix
{
    public class FirmwareListCloudResponse<T>: CloudResponse
    {
        public IEnumerable<SingleFirmwareResponse<T>> firmwares { get; set; }
    }

    public class SingleFirmwareResponse<T>: CloudResponse
    {
        public string device { get; set; }
        public IEnumerable<HardwareResponse<T>> hardware { get; set; }
    }

    public class HardwareResponse<T>
    {
        public byte hardwareVersion { get; set; }
        /// <summary>
        /// FirmwareBranch uses List&lt;string&gt; here, a list of version strings.
        /// </summary>
        public T firmware { get; set;}
    }

    public class FirmwareDownload
    {
        public string Filename;
        public Stream Data;

        public FirmwareDownload(string Filename, Stream Data)
        {
            this.Filename = Filename;
            this.Data = Data;
        }
    }

    public class FirmwareMetaDataResponse : CloudResponse
    {
        public string Model213 { get; set; }
        public string ClassID { get; set; }
        public string TypeID { get; set; }
        public string Hardware { get; set; }
        public string FlashAddress { get; set; }
        public string Version { get; set; }
    }
}
