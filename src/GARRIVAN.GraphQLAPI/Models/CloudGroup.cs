/*
 * Models the group records exchanged with the GraphQL endpoint, with Newtonsoft.Json names
 * matching the fields the queries select. CloudGroup is the full record, CloudGroupUpdate carries
 * only what an update sends, and each response wrapper holds the payload under its mutation or
 * query field name. Every FromJson helper deserializes through the shared Converter settings.
 */
using Newtonsoft.Json;
using System;

namespace GARRIVAN.GraphQLAPI.Models
{
    public class CloudGroup
    {
        /// <summary>
        /// Derived from site, location and mask, so it is never serialized; site "S1", location
        /// "L2", mask 3 give "S1-L2-3", and changing any of the three changes the id.
        /// </summary>
        [JsonIgnore]
        public string Id => $"{this.SiteId}-{this.LocationId}-{this.Mask}";

        [JsonProperty("siteID")]
        public string SiteId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("devices")]
        public List<string> Devices { get; set; }

        [JsonProperty("locationID")]
        public string LocationId { get; set; }

        /// <summary>
        /// A byte, so only values 0 to 255 fit.
        /// </summary>
        [JsonProperty("mask")]
        public byte Mask { get; set; }
    }

    public class CloudGroupUpdate
    {
        /// <summary>
        /// Site, location and mask are not copied, only the computed Id; Devices is the same list
        /// instance, so later edits to either object show in both.
        /// </summary>
        public CloudGroupUpdate(CloudGroup cloudGroup) {
            this.Id = cloudGroup.Id;
            this.Name = cloudGroup.Name;
            this.Description = cloudGroup.Description;
            this.Devices = cloudGroup.Devices;
        }

        /// <summary>
        /// The empty default is always replaced, since this constructor is the only one.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; } = string.Empty;

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("devices")]
        public List<string> Devices { get; set; }
    }

    public partial class TagGroupCreateResponse
    {
        [JsonProperty("addGroup")]
        public CloudGroup AddGroup { get; set; }
    }

    public partial class TagGroupCreateResponse
    {
        public static TagGroupCreateResponse FromJson(string json) => JsonConvert.DeserializeObject<TagGroupCreateResponse>(json, Converter.Settings);
    }

    public partial class TagGroupUpdateResponse
    {
        [JsonProperty("updateGroup")]
        public CloudGroup UpdateGroup { get; set; }
    }

    public partial class TagGroupUpdateResponse
    {
        public static TagGroupUpdateResponse FromJson(string json) => JsonConvert.DeserializeObject<TagGroupUpdateResponse>(json, Converter.Settings);
    }

    public partial class TagGroupDeleteResponse
    {
        [JsonProperty("deleteGroup")]
        public CloudGroup DeleteGroup { get; set; }
    }

    public partial class TagGroupDeleteResponse
    {
        public static TagGroupDeleteResponse FromJson(string json) => JsonConvert.DeserializeObject<TagGroupDeleteResponse>(json, Converter.Settings);
    }

    public partial class TagGroups
    {
        /// <summary>
        /// Null when the response omits the field; the consumer then falls back to an empty
        /// sequence.
        /// </summary>
        [JsonProperty("group")]
        public IEnumerable<CloudGroup> Group { get; set; }
    }

    public partial class TagGroups
    {
        public static TagGroups FromJson(string json) => JsonConvert.DeserializeObject<TagGroups>(json, Converter.Settings);
    }

    internal static class Converter
    {
        /// <summary>
        /// Metadata properties such as $type are read as plain data, date-looking strings stay
        /// strings, and DateTime values without an offset are taken as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters = {
                new Newtonsoft.Json.Converters.IsoDateTimeConverter { DateTimeStyles = System.Globalization.DateTimeStyles.AssumeUniversal }
            },
        };
    }
}
