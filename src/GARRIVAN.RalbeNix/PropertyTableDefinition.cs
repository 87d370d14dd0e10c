/*
 * JSON mappings for device property tables, where each JsonProperty names the key that is read or
 * written. A table holds dictionaries, each describing one property with an id, display name,
 * units, type, range and flags. LangDictionary differs in carrying its short and long descriptions
 * as LanguageString values with en, fr and es texts instead of plain strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GARRIVAN.RalbeNix
{
    public class PropertyTableDefinition
    {
        [JsonProperty("dictionaries")]
        public List<Dictionary> Dictionaries { get; set; }
    }

    /// <summary>
    /// Inside this namespace the bare name Dictionary means this class; the generic
    /// Dictionary&lt;TKey, TValue&gt; stays reachable because it takes type arguments.
    /// </summary>
    public class Dictionary
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("afterHoursId")]
        public string AfterHoursId { get; set; }

        [JsonProperty("displayName")]
        public LanguageString DisplayName { get; set; }

        [JsonProperty("shortDescription")]
        public string ShortDescription { get; set; }

        [JsonProperty("longDescription")]
        public string LongDescription { get; set; }

        [JsonProperty("units")]
        public string Units { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("range")]
        public Range Range { get; set; }

        /// <summary>
        /// These properties are non-nullable, so a missing key leaves false here and 0 in Display.
        /// </summary>
        [JsonProperty("readonly")]
        public bool Readonly { get; set; }

        [JsonProperty("display")]
        public int Display { get; set; }
    }

    public class LangDictionary
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("afterHoursId")]
        public string AfterHoursId { get; set; }

        [JsonProperty("displayName")]
        public LanguageString DisplayName { get; set; }

        [JsonProperty("shortDescription")]
        public LanguageString ShortDescription { get; set; }

        [JsonProperty("longDescription")]
        public LanguageString LongDescription { get; set; }

        [JsonProperty("units")]
        public string Units { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("range")]
        public Range Range { get; set; }

        [JsonProperty("readonly")]
        public bool Readonly { get; set; }

        [JsonProperty("display")]
        public int Display { get; set; }
    }

    public class LanguageString
    {
        [JsonProperty("en")]
        public string En { get; set; }

        [JsonProperty("fr")]
        public string Fr { get; set; }

        [JsonProperty("es")]
        public string Es { get; set; }
    }

    /// <summary>
    /// Min and max stay strings, and Values lists value and display-name pairs.
    /// </summary>
    public class Range
    {
        [JsonProperty("min")]
        public string Min { get; set; }

        [JsonProperty("max")]
        public string Max { get; set; }

        [JsonProperty("values")]
        public List<Value> Values { get; set; }
    }

    public class Value
    {
        /// <summary>
        /// Mapped from the JSON key value.
        /// </summary>
        [JsonProperty("value")]
        public string PurpleValue { get; set; }

        [JsonProperty("displayName")]
        public LanguageString DisplayName { get; set; }
    }
}
