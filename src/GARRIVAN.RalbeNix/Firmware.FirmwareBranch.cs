/*
 * Firmware branches decide where version lists and files come from and how list replies are read.
 * Each static property builds a fresh FirmwareBranch with a list path, a file path and a behavior
 * object, and the instance methods forward to that behavior. The release behavior deserializes
 * replies directly and uses the version itself as the file path. The internal behavior pulls
 * version numbers out of file names and returns the branch's fixed file path.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace GARRIVAN.RalbeNix
{
    public class FirmwareBranch
    {
        /// <summary>
        /// Only the static properties set this; a FirmwareBranch made with new FirmwareBranch() has
        /// none, and both forwarding methods then throw NullReferenceException.
        /// </summary>
        private IBranchBehavior branchBehavior;
        public string ListUrl { get; protected set; }
        public string FileUrl { get; protected set; }

        internal virtual List<SingleFirmwareResponse<List<string>>> ParseLatestFirmwareResponse(string json)
        {
            return branchBehavior.ParseLatestFirmwareResponse(json);
        }

        internal string GetFileURL(string firmwareVersion)
        {
            return branchBehavior.GetFileURL(FileUrl, firmwareVersion);
        }

        /// <summary>
        /// Builds a new object on every read, so two reads give distinct instances that are not
        /// equal by reference.
        /// </summary>
        public static FirmwareBranch Release
        {
            get
            {
                return new FirmwareBranch() { ListUrl = "all/latest", FileUrl = "", branchBehavior = new ReleaseBranchBehavior()};
            }
        }

        public static FirmwareBranch Alpha
        {
            get
            {
                return new FirmwareBranch() { ListUrl = "other/alpha", FileUrl = "alpha", branchBehavior = new InternalBranchBehavior()};
            }
        }

        public static FirmwareBranch Beta
        {
            get
            {
                return new FirmwareBranch() { ListUrl = "other/beta", FileUrl = "beta", branchBehavior = new InternalBranchBehavior()};
            }
        }

        public static FirmwareBranch Engineering_Ch15
        {
            get
            {
                return new FirmwareBranch() { ListUrl = "other/dev", FileUrl = "dev", branchBehavior = new InternalBranchBehavior()};
            }
        }
    }

    internal class ReleaseBranchBehavior : IBranchBehavior
    {
        public List<SingleFirmwareResponse<List<string>>> ParseLatestFirmwareResponse(string json)
        {
            return JsonConvert.DeserializeObject<List<SingleFirmwareResponse<List<string>>>>(json);
        }

        public string GetFileURL(string fileURL, string firmwareVersion)
        {
            // Returns the version itself as the path, so "2.1.0" yields "2.1.0".
            return firmwareVersion;
        }
    }

    internal class InternalBranchBehavior : IBranchBehavior
    {
        public List<SingleFirmwareResponse<List<string>>> ParseLatestFirmwareResponse(string json)
        {
            List<SingleFirmwareResponse<List<string>>> firmwareList = new List<SingleFirmwareResponse<List<string>>>();

            var objectList = JsonConvert.DeserializeObject<List<JObject>>(json);

            foreach (var obj in objectList)
            {
                var response = new SingleFirmwareResponse<List<string>>();
                response.device = obj["device"].Value<string>();
                IEnumerable<string> versions = obj["files"].ToObject<List<string>>().Select(x =>
                {
                    Match m = Regex.Match(x, @"[0-9]+\.[0-9]+\.[0-9]+");
                    if (m.Success)
                        return m.Value;
                    else
                        return "0.0.0";
                });

                // ToList runs the lazy Select at this point. All versions go under one hardware
                // entry numbered 1, since only device and files are read from each object.
                response.hardware = new List<HardwareResponse<List<string>>>() { new HardwareResponse<List<string>>() { hardwareVersion = 1, firmware = versions.ToList() } };

                firmwareList.Add(response);
            }

            return firmwareList;
        }

        public string GetFileURL(string fileURL, string firmwareVersion)
        {
            // Ignores the version and returns the branch path, for example "beta" for the Beta
            // branch.
            return fileURL;
        }
    }
}
