/*
 * Reply types for sites: creation results, full and location-only site records, authorized users,
 * site lists, access tokens, change lists, acknowledgements, and empty save and update replies.
 * Scalar fields such as counts, flags, dates and coordinates are all strings, so callers parse
 * them as needed. OpenSiteCloudResponse is the one type with behavior: it turns its configData
 * JSON into an XmlDocument on demand.
 */
using System.Collections.Generic;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GARRIVAN.RalbeNix
{
    public class CreateSiteCloudResponse : CloudResponse
    {
        public string siteid { get; set; }

        public string sitename { get; set; }

        public string result { get; set; }

        /// <summary>
        /// A KeyValuePair is a struct, so when it is never set it is the default pair with a null
        /// key and a null value.
        /// </summary>
        public KeyValuePair<string, string> updatedClipItem { get; set; }

        public string accessToken { get; set; }
    }

    public class SiteInformationCloudResponse : CloudResponse
    {
        public string Id { get; set; }
        public string siteKey { get; set; }
        public string siteName { get; set; }
        public string description { get; set; }
        public string userCount { get; set; }
        public string active { get; set; }
        public string createdDate { get; set; }
        public string lastModifiedDate { get; set; }

        public string notes { get; set; }
        public string sooStandard { get; set; }
        public string sqFootage { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zipcode { get; set; }

        public string latitude { get; set; }
        public string longitude { get; set; }

        public string primaryContactName { get; set; }
        public string primaryContactPhone { get; set; }
        public string primaryContactEmail { get; set; }

        public string siteID { get; set; }

        public string configData { get; set; }
    }

    public class SiteLocationCloudResponse : CloudResponse
    {
        public string siteName { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zipcode { get; set; }

        public string siteID { get; set; }
    }

    public class GetAuthorizedUsersBySiteCloudResponse : CloudResponse
    {
        public string username { get; set; }
        public string level { get; set; }
        public string expireDate { get; set; }
    }

    public class AllSiteInformationCloudResponse : CloudResponse
    {
        public List<SiteInformationCloudResponse> Sites { get; set; }
    }

    public class SitesByGPSLocationCloudResponse : CloudResponse
    {
        public List<SiteLocationCloudResponse> Sites { get; set; }
    }

    /// <summary>
    /// It has no members of its own; the type alone tells this reply apart from the other
    /// GenericCloudResponse kinds.
    /// </summary>
    public class SaveSiteCloudResponse : GenericCloudResponse
    {

    }

    public class UpdateCloudResponse : GenericCloudResponse
    {

    }

    public class OpenSiteCloudResponse : CloudResponse
    {
        public string siteID { get; set; }
        public string configData { get; set; }

        private XmlDocument dlmdbXml;
        /// <summary>
        /// The document is built on first read and cached in dlmdbXml, so later changes to
        /// configData do not alter the returned document.
        /// </summary>
        public XmlDocument DLMdbXml
        {
            get
            {
                if (dlmdbXml == null)
                {
                    JObject o = Newtonsoft.Json.Linq.JObject.Parse(configData);

                    // JsonConvert.DeserializeXmlNode needs JSON whose top level has a single
                    // property, which becomes the XML root element; JSON with several root
                    // properties throws.
                    dlmdbXml = JsonConvert.DeserializeXmlNode(configData.ToString());
                }

                return dlmdbXml;
            }
        }
    }

    /// <summary>
    /// Maps string keys to string values; UserCloudResponse uses it to hold a user's permissions.
    /// </summary>
    public class SitePermissions : Dictionary<string, string>
    {
    }

    public class SiteAccessTokenCloudResponse : CloudResponse
    {
        /// <summary>
        /// Maps the JSON key accessTokens onto this PascalCase property.
        /// </summary>
        [JsonProperty(PropertyName = "accessTokens")]
        public List<string> AccessTokens { get; set; }
    }

    public class GetLatestResponse : CloudResponse
    {
        public List<GetLatestResponseChange> changes { get; set; }
    }

    public class AddAckCloudResponse : CloudResponse
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// One change entry: the element touched, the operation and the new value, with the id, site
    /// and date kept as strings.
    /// </summary>
    public class GetLatestResponseChange
    {
        public string Id { get; set; }
        public string siteID { get; set; }
        public string date { get; set; }
        public string element { get; set; }
        public string newValue { get; set; }
        public string operation { get; set; }
    }
}
