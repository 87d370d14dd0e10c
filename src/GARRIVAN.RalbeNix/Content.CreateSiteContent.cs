/*
 * Site creation request stored as a string dictionary: each property reads and writes one fixed
 * key, so the object holds only the fields that were set. Most getters return null for a missing
 * key, but SiteId, SiteAck and DeviceId read their key directly and need it to be set first. The
 * two constructors seed different sets of keys.
 */
namespace GARRIVAN.RalbeNix
{
    public class CreateSiteContent : Content
    {
        /// <summary>
        /// The constant values are the dictionary keys, and their exact case matters because the
        /// default string comparer is case-sensitive.
        /// </summary>
        private const string siteNameKey = "siteName";
        private const string descriptionKey = "description";
        private const string address1Key = "address1";
        private const string address2Key = "address2";
        private const string cityKey = "city";
        private const string stateKey = "state";
        private const string zipKey = "zipcode";

        private const string activeKey = "active";
        private const string notesKey = "notes";
        private const string sooStandardKey = "sooStandard";
        private const string sqFootageKey = "sqFootage";
        private const string latitudeKey = "latitude";
        private const string longitudeKey = "longitude";
        private const string primaryContactNameKey = "primaryContactName";
        private const string primaryContactPhoneKey = "primaryContactPhone";
        private const string primaryContactEmailKey = "primaryContactEmail";

        private const string siteId = "siteId";
        private const string siteACK = "siteACK";

        private const string deviceId = "deviceId";

        public string SiteName
        {
            // ContainsKey guards the indexer, so an absent key reads as null instead of throwing;
            // a key stored with a null value also reads as null, which makes the two cases look
            // the same.
            get { return ContainsKey(siteNameKey) ? this[siteNameKey] : null; }
            // The indexer setter adds a new key or overwrites the old value, so setting a property
            // twice keeps only the last value.
            set { this[siteNameKey] = value; }
        }
        public string Description
        {
            get { return ContainsKey(descriptionKey) ? this[descriptionKey] : null; }
            set { this[descriptionKey] = value; }
        }
        public string Address1
        {
            get { return ContainsKey(address1Key) ? this[address1Key] : null; }
            set { this[address1Key] = value; }
        }
        public string Address2
        {
            get { return ContainsKey(address2Key) ? this[address2Key] : null; }
            set { this[address2Key] = value; }
        }
        public string City
        {
            get { return ContainsKey(cityKey) ? this[cityKey] : null; }
            set { this[cityKey] = value; }
        }
        public string State
        {
            get { return ContainsKey(stateKey) ? this[stateKey] : null; }
            set { this[stateKey] = value; }
        }
        public string Zip
        {
            get { return ContainsKey(zipKey) ? this[zipKey] : null; }
            set { this[zipKey] = value; }
        }

        /// <summary>
        /// The remaining fields are set only through their properties; neither constructor touches
        /// them.
        /// </summary>
        public string Active
        {
            get { return ContainsKey(activeKey) ? this[activeKey] : null; }
            set { this[activeKey] = value; }
        }
        public string Notes
        {
            get { return ContainsKey(notesKey) ? this[notesKey] : null; }
            set { this[notesKey] = value; }
        }
        public string SooStandard
        {
            get { return ContainsKey(sooStandardKey) ? this[sooStandardKey] : null; }
            set { this[sooStandardKey] = value; }
        }
        public string SqFootage
        {
            get { return ContainsKey(sqFootageKey) ? this[sqFootageKey] : null; }
            set { this[sqFootageKey] = value; }
        }
        public string Latitude
        {
            get { return ContainsKey(latitudeKey) ? this[latitudeKey] : null; }
            set { this[latitudeKey] = value; }
        }
        public string Longitude
        {
            get { return ContainsKey(longitudeKey) ? this[longitudeKey] : null; }
            set { this[longitudeKey] = value; }
        }
        public string PrimaryContactName
        {
            get { return ContainsKey(primaryContactNameKey) ? this[primaryContactNameKey] : null; }
            set { this[primaryContactNameKey] = value; }
        }
        public string PrimaryContactPhone
        {
            get { return ContainsKey(primaryContactPhoneKey) ? this[primaryContactPhoneKey] : null; }
            set { this[primaryContactPhoneKey] = value; }
        }
        public string PrimaryContactEmail
        {
            get { return ContainsKey(primaryContactEmailKey) ? this[primaryContactEmailKey] : null; }
            set { this[primaryContactEmailKey] = value; }
        }

        /// <summary>
        /// There is no ContainsKey guard, so reading this before it is set throws
        /// KeyNotFoundException from the Dictionary indexer; the same holds for SiteAck and
        /// DeviceId.
        /// </summary>
        public string SiteId
        {
            get { return this[siteId]; }
            set { this[siteId] = value; }
        }

        public string SiteAck
        {
            get { return this[siteACK]; }
            set { this[siteACK] = value; }
        }

        public string DeviceId
        {
            get { return this[deviceId]; }
            set { this[deviceId] = value; }
        }

        /// <summary>
        /// Leaves two entries, siteName and description, both empty strings; every other guarded
        /// getter then returns null, while SiteId, SiteAck and DeviceId throw until they are set.
        /// </summary>
        public CreateSiteContent()
        {
            SiteName = string.Empty;
            Description = string.Empty;
        }

        /// <summary>
        /// Stores all seven keys even when an optional argument is null, so Count is 7 here against
        /// 2 for the parameterless constructor; the null optional fields still read back as null.
        /// </summary>
        public CreateSiteContent(string siteName, string description, 
                string address1 = null, string address2 = null, string city = null, string state = null, string zip = null)
        {
            SiteName = siteName;
            Description = description;
            Address1 = address1;
            Address2 = address2;
            City = city;
            State = state;
            Zip = zip;
        }
    }
}
