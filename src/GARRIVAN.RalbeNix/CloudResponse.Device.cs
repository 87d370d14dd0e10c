/*
 * Reply types for device data: info and parameter lists with their raw JSON text, a user's type
 * and site permissions, a user's device list and role-to-permission flag maps. Objects of these
 * exact types report IsSuccessfulResponse as true, because only ErrorCloudResponse reports false.
 */
using System.Collections.Generic;

namespace GARRIVAN.RalbeNix
{
    public class DeviceInfoListCloudResponse : CloudResponse
    {
        public IEnumerable<string> DeviceInfoList { get; set; }

        public string RawJSON { get; set; }
    }

    public class DeviceParameterCloudResponse : CloudResponse
    {
        /// <summary>
        /// Dictionary here is the property-table class of this namespace, told apart from the
        /// generic Dictionary&lt;TKey, TValue&gt; by having no type arguments.
        /// </summary>
        public IEnumerable<Dictionary> dictionaries { get; set; }
        public string RawJSON { get; set; }
    }

    public class LangDeviceParameterCloudResponse : CloudResponse
    {
        public IEnumerable<LangDictionary> dictionaries { get; set; }
        public string RawJSONContent { get; set; }
    }

    public class UserCloudResponse : CloudResponse
    {
        public SitePermissions permissions { get; set; }
        public string userType { get; set; }
    }

    public class UserDevicesCloudResponse : GenericCloudResponse
    {
        public List<string> devices { get; set; }
    }

    public class UserRolePermissionsCloudResponse : GenericCloudResponse
    {
        public Dictionary<string, Dictionary<string, bool>> permissions { get; set; }
    }
}
